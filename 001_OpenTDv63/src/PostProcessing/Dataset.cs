/*
 * Describes a postprocessing dataset: its source type, the result times and which one is current,
 * display choices, an optional time offset and per-source reader settings. It is a local copy kept
 * in step with the model through TdProxy. Update pushes its properties out, and UpdateFromTD
 * fetches the dataset by Name and copies its properties in. SetCurrent and ShowContourPlot push
 * first, so their command acts on the latest values.
 */
using System;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.PostProcessing
{
    [DataContract(IsReference = false)]
    public class Dataset : UniqueNameObject, ITdDerived, IUpdatable
    {
        /// <summary>
        /// OffsetTime and OffsetTimeExp are not set here and stay null until they are assigned or
        /// copied in.
        /// </summary>
        public Dataset()
        {
            Comment = string.Empty;
            SourceType = DataSourceTypes.SF;
            Times = new DimensionalList<Time>();
            CurrentTimeIndex = 0;
            PlotMLINodes = PlotMliNodes.SUBSTRATE_ONLY;
            SmartColorBarCycle = 0;
            UseOrbit = 0;
            OrbitName = string.Empty;
            AdditionalInfo = new AdditionalDatasetInfoHolder();
        }

        #region ITdDerived Members
        double ITdDerived.TdVersion
        {
            get { return 6; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return "src\\Postprocessing\\rcdataset.cpp"; }
        }

        string ITdDerived.TdClassName
        {
            get { return null; }
        }
        #endregion

        #region Public Enums
        /// <summary>
        /// Selects the reader settings used by Pathname and by
        /// AdditionalDatasetInfoHolder.GetDatasetReader. A new Dataset starts at SF.
        /// </summary>
        public enum DataSourceTypes
        {
            RAD,
            SF,
            TEXT,
            HR,
            TEXTTRANSIENT,
            COMPARER,
            HEAT_FLOW,
            HEAT_FLOW_MAP_PP
        }

        public enum PlotMliNodes
        {
            SUBSTRATE_ONLY,
            OUTERMOST_NODES,
            MLI_TOP_SUBSTRATE_BOT,
            SUBSTRATE_TOP_MLI_BOT,
            MLI_ONLY_ELSE_GREY
        }
        #endregion

        #region Fields and Properties
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public DataSourceTypes SourceType { get; set; }
        [DataMember]
        public DimensionalList<Time> Times { get; set; }
        [DataMember]
        public int CurrentTimeIndex { get; set; }
        [DataMember]
        public PlotMliNodes PlotMLINodes { get; set; }
        [DataMember]
        public int SmartColorBarCycle { get; set; }
        [DataMember]
        public int UseOrbit { get; set; }
        [DataMember]
        public string OrbitName { get; set; }
        [DataMember]
        public Dimensional<Time> OffsetTime { get; set; }
        [DataMember]
        public ExpressionData OffsetTimeExp { get; set; }
        [DataMember]
        public AdditionalDatasetInfoHolder AdditionalInfo { get; set; }
        #endregion

        /// <summary>
        /// The pathname held by the reader info in AdditionalInfo that matches SourceType.
        /// </summary>
        public string Pathname
        {
            // Reads through AdditionalInfo, so it relies on that holder and the chosen settings
            // object being non-null. Example: SourceType HR gives AdditionalInfo.Heatrate.Pathname
            // in absolute form.
            get
            {
                switch (SourceType)
                {
                    case DataSourceTypes.COMPARER: return AdditionalInfo.Compare.Pathname;
                    case DataSourceTypes.HEAT_FLOW: return AdditionalInfo.HeatFlow.Pathname;
                    case DataSourceTypes.HEAT_FLOW_MAP_PP: return AdditionalInfo.HeatFlowMap.Pathname;
                    case DataSourceTypes.HR: return AdditionalInfo.Heatrate.Pathname;
                    case DataSourceTypes.RAD: return AdditionalInfo.Radk.Pathname;
                    case DataSourceTypes.SF: return AdditionalInfo.Sinda.Pathname;
                    case DataSourceTypes.TEXT: return AdditionalInfo.Text.Pathname;
                    case DataSourceTypes.TEXTTRANSIENT: return AdditionalInfo.TextTransient.Pathname;
                    default: throw new OpenTDException("Unkonwn SourceType '" + SourceType + "'.");
                }
            }
        }

        public bool TrySetCurrentTimeIndex(double time, double percentTolerance = 1)
        {
            // Tolerance is a percentage of the requested time. Time 100 with the default of 1
            // gives tol 1, so any entry from 99 to 101 matches. Time 0 gives tol 0 and needs an
            // exact match.
            double tol = Math.Abs((percentTolerance / 100) * time);
            // FindIndex returns the first entry within tolerance, so if two times match, the
            // earlier one wins. An empty Times gives -1, and CurrentTimeIndex keeps its old value.
            int index = Times.FindIndex(d => Math.Abs((double)d - time) <= tol);
            if (index == -1) { return false; }
            CurrentTimeIndex = index;
            return true;
        }

        public override void Update()
        {
            TdProxy.SetDataset(this);
        }

        public override void UpdateFromTD()
        {
            // Overwrites local edits that have not yet been sent with Update.
            ObjectMapper.CopyProperties(TdProxy.GetDataset(Name), this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            // Cannot create in TD.  Use DatasetManager.CreateDataset to create a Dataset.
        }

        /// <summary>
        /// Calls Update() then commands TD to make this the current dataset.
        /// </summary>
        public void SetCurrent()
        {
            Update();
            TdProxy.SetCurrentDataset(Name);
        }

        /// <summary>
        /// Calls Update() then commands TD to plot the contour of this Dataset.
        /// </summary>
        public void ShowContourPlot()
        {
            Update();
            TdProxy.ShowContourPlot(Name);
        }

        public override string ToString()
        {
            // A null or whitespace Name falls back to the type's full name.
            if (!string.IsNullOrWhiteSpace(Name))
            { return Name; }
            return GetType().ToString();
        }

        protected override void ProxyRename(string from, string to)
        {
            TdProxy.RenameDataset(from, to);
        }
    }
}
