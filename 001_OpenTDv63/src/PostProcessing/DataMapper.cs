/*
 * Configures and runs a post-processing data mapping that is defined by an input file and a large
 * set of option fields. The constructor fills in defaults, and CreateIn checks that the input file
 * exists before creating the mapper in the model. Update sends every property and copies back what
 * the model returns, while UpdateFromTD reloads that state by Handle. Map pushes the current
 * settings before asking the model to perform the mapping. Every call after creation goes through
 * the Handle and TdProxy that CreateIn sets.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using OpenTDv63.Utility;
using OpenTDv63.Dimension;
using System.IO;

namespace OpenTDv63.PostProcessing
{
    [DataContract]
    public class DataMapper : MeshDisplayer, IUpdatable, IReassignable, ITdDerived
    {
        /// <summary>
        /// UNSPECIFIED (-1) is the default for both InputFileFormat and OutputFileFormat; the other
        /// members carry the fixed codes 0 to 4.
        /// </summary>
        public enum FileFormats
        {
            UNSPECIFIED = -1,
            NASTRAN = 0,
            FEMAP = 1,
            ANSYS = 2,
            IDEAS = 3,
            ABAQUS = 4
        };
        /// <summary>
        /// ALL (0) is the default for both MapObjectsOption and MapObjectsOptionGrad.
        /// </summary>
        public enum MapObjectsOptions
        {
            ALL = 0,
            ACAD_GROUP = 1,
            GROUP_ASSOCIATION = 2
        };

        /// <summary>
        /// Both display modes start as wireframe. Enabled, CreatePoints, UseAdvancedMapMethod,
        /// TrackMultiMapTempDiff and MapConstantOrVariableTol start at 1, and most other integer
        /// options start at 0.
        /// </summary>
        public DataMapper()
            : base()
        {
            ModelViewDisplayMode = MeshDisplayerGraphicsMode.WIREFRAME;
            PostProcessingDisplayMode = MeshDisplayerGraphicsMode.WIREFRAME;

            Enabled = 1;
            EnabledExp = new ExpressionData();
            InputFile = string.Empty;
            Name = string.Empty;
            InputFileFormat = FileFormats.UNSPECIFIED;
            // -1 marks the units as unspecified. CreateIn casts this int straight to
            // UnitsData.ModelLength, so a -1 left here is passed on unchanged.
            InputFileModelLengthUnits = -1; // UNSPECIFIED
            OutputFile = string.Empty;
            OutputFileFormat = FileFormats.UNSPECIFIED;
            MapTolerance = 0.0;
            MapCurrentAllOrSelectedPP = 0;
            MapConstantOrVariableTol = 1; // default to Variable
            // Starts with a single tolerance of 0.0. It is assigned before the unit switch below,
            // which makes no difference for zero.
            MapToleranceArray = new DimensionalList<ModelLength>() { 0.0 };
            MapOutputGradients = 0;
            CreatePoints = 1;
            MapObjectsOption = MapObjectsOptions.ALL;
            MapObjectsOptionGrad = MapObjectsOptions.ALL;
            AcadGroupName = string.Empty;
            AcadGroupNameGrad = string.Empty;
            MapUnspecifiedGroupsToAllEntities = 0;
            MapUnspecifiedGroupsToAllEntitiesGrad = 0;
            ReadInModelLengthUnits = -1; // UNSPECIFIED
            UseStructuralThicknessForGradientCalcs = 0;
            MapBeams = 0;
            UseAdvancedMapMethod = 1; // Default to this
            SelectedTimesForMapping = new List<int>();
            LoadGroupsFromPatran = 0;
            PatranNeutralFile = string.Empty;
            TempDeltaKExp = new ExpressionData();
            TrackMultiMapTempDiff = 1;
            SingleOrMultipleFiles = 0;
            MaxToleranceExp = new ExpressionData();
            StartTimeExp = new ExpressionData();
            EndTimeExp = new ExpressionData();
            CurrentPPDataset = string.Empty;
            LastReadTimeStampInputFile = string.Empty;
            LastReadTimeStampPatranNeutralFile = string.Empty;
            LastReadInputFile = string.Empty;
            LastReadPatranNeutralFile = string.Empty;

            // The dimensional defaults are assigned while the working units are SI, and the
            // previous units are restored right after. As a result, TempDeltaK, MaxTolerance,
            // StartTime and EndTime are taken as 1 K, -1 m, 0 s and 1 s whatever units the caller
            // was working in. Without the switch, the same numbers would be read in the caller's
            // current units.
            Units.SaveWorkingUnitsAndSetToSI();
            TempDeltaK = 1.0; // (K)
            MaxTolerance = -1.0;
            StartTime = 0.0;
            EndTime = 1.0;
            Units.RestoreWorkingUnits();
        }

        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetPostProcessingDataMapper(this), this);
        }

        public override void UpdateFromTD()
        {
            DataMapper dm = TdProxy.GetPostProcessingDataMapper(Handle, false);
            ObjectMapper.CopyProperties(dm, this);
        }

        /// <summary>
        /// A missing path, including the empty default, fails here before anything is created in
        /// the model, and the path is shown in the exception message. File.Exists also returns
        /// false for a path that cannot be accessed.
        /// </summary>
        public override void CreateIn(ThermalDesktop td)
        {
            if (!File.Exists(InputFile))
            {
                throw new OpenTDException("InputFile '" + InputFile + "' could not be found.");
            }

            // LoadGroupsFromPatran counts as true only when it equals 1; any other value,
            // including 0, sends false.
            DataMapper dm1 = td.CreatePostProcessingDataMapper(InputFile, (UnitsData.ModelLength)InputFileModelLengthUnits, InputFileFormat, (LoadGroupsFromPatran == 1), PatranNeutralFile, UseUCS);
            Handle = dm1.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }

        /// <summary>
        /// Update runs first, so property changes made since creation reach the model before
        /// PerformMapping acts on this Handle. Both calls need the Handle and proxy that CreateIn
        /// sets.
        /// </summary>
        public void Map()
        {
            Update();
            TdProxy.PerformMapping(Handle);
        }

        double ITdDerived.TdVersion { get { return 20; } }
        string ITdDerived.TdSourcePathname { get { return "src\\Misc\\TdMapperPPtoXYZ.cpp"; } }
        /// <summary>
        /// This class, unlike Bay and CompartmentTie, reports a non-null class name.
        /// </summary>
        string ITdDerived.TdClassName { get { return "TdMapperPPtoXYZ"; } }

        // Properties/Fields:
        [DataMember]
        public int Enabled { get; set; }
        [DataMember]
        public ExpressionData EnabledExp { get; set; }
        [DataMember]
        public string InputFile { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public FileFormats InputFileFormat { get; set; }
        [DataMember]
        public int InputFileModelLengthUnits { get; set; }
        [DataMember]
        public string OutputFile { get; set; }
        [DataMember]
        public FileFormats OutputFileFormat { get; set; }
        [DataMember]
        public double MapTolerance { get; set; }
        [DataMember]
        public int MapCurrentAllOrSelectedPP { get; set; }
        [DataMember]
        public int MapConstantOrVariableTol { get; set; }
        [DataMember]
        public DimensionalList<ModelLength> MapToleranceArray { get; set; }
        [DataMember]
        public int MapOutputGradients { get; set; }
        [DataMember]
        public int CreatePoints { get; set; }
        [DataMember]
        public MapObjectsOptions MapObjectsOption { get; set; }
        [DataMember]
        public MapObjectsOptions MapObjectsOptionGrad { get; set; }
        [DataMember]
        public string AcadGroupName { get; set; }
        [DataMember]
        public string AcadGroupNameGrad { get; set; }
        [DataMember]
        public int MapUnspecifiedGroupsToAllEntities { get; set; }
        [DataMember]
        public int MapUnspecifiedGroupsToAllEntitiesGrad { get; set; }
        [DataMember]
        public int ReadInModelLengthUnits { get; set; }
        [DataMember]
        public int UseStructuralThicknessForGradientCalcs { get; set; }
        [DataMember]
        public int MapBeams { get; set; }
        [DataMember]
        public int UseAdvancedMapMethod { get; set; }
        [DataMember]
        public List<int> SelectedTimesForMapping { get; set; }
        [DataMember]
        public int LoadGroupsFromPatran { get; set; }
        [DataMember]
        public string PatranNeutralFile { get; set; }
        [DataMember]
        public Dimensional<Temp> TempDeltaK { get; set; }
        [DataMember]
        public ExpressionData TempDeltaKExp { get; set; }
        [DataMember]
        public int TrackMultiMapTempDiff { get; set; }
        [DataMember]
        public int SingleOrMultipleFiles { get; set; }
        [DataMember]
        public Dimensional<ModelLength> MaxTolerance { get; set; }
        [DataMember]
        public ExpressionData MaxToleranceExp { get; set; }
        [DataMember]
        public Dimensional<Time> StartTime { get; set; }
        [DataMember]
        public ExpressionData StartTimeExp { get; set; }
        [DataMember]
        public Dimensional<Time> EndTime { get; set; }
        [DataMember]
        public ExpressionData EndTimeExp { get; set; }
        [DataMember]
        public string CurrentPPDataset { get; set; }
        [DataMember]
        public string LastReadTimeStampInputFile { get; set; }
        [DataMember]
        public string LastReadTimeStampPatranNeutralFile { get; set; }
        [DataMember]
        public string LastReadInputFile { get; set; }
        [DataMember]
        public string LastReadPatranNeutralFile { get; set; }
        /// <summary>
        /// Not a DataMember, so it is left out of serialization and starts false on each new
        /// instance; CreateIn passes it when creating the mapper.
        /// </summary>
        public bool UseUCS { get; set; }
    }
}
