/*
 * Holds the serializable settings of a measure entity and moves them to and from a ThermalDesktop
 * through its TdProxy. CreateIn makes the entity and takes its Handle, then sets the proxy and
 * pushes this object's values. Update and UpdateFromTD copy the proxy's returned measure back onto
 * this object. The Z axis is kept normalized and is serialized through _ZAxis.
 */
using System.Runtime.Serialization;
using log4net;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63 {
    [DataContract]
    public class Measure : TdDbEntityData, ITdDerived {
        public Measure()
        {
            Comment = string.Empty;
            Origin = new Point3d();
            ZAxis = new DimensionlessVector3d(0,0,1);
            Name = string.Empty;
            OutputRegister = false;
            RegisterName = string.Empty;
            MapOption = 0;
            GroupName = string.Empty;
            OutputNode = false;
            Submodel = string.Empty;
            NodeId = 0;
            UseContactAndMass = false;
            CondExp = new ExpressionData();
            ThermalMassExp = new ExpressionData();
            UseMLI = false;
            Enabled = 1;
            EnabledExp = new ExpressionData();
            DrawName = true;
            AllowMappingToXrefDomain = false;
            // Size, Cond and ThermalMass get their 1.0 defaults between these two calls, so the
            // literals are taken under the units state set here and the working units are put back
            // afterwards.
            Units.SaveWorkingUnitsAndSetToSI();
            Size = 1.0; // 1 meter
            Cond = 1.0;
            ThermalMass =1.0;
            Units.RestoreWorkingUnits();
        }

        public override void Update()
        {
            // Sends this measure to SetMeasure and then copies the returned object's properties
            // onto this one, so values adjusted on that side show up here.
            ObjectMapper.CopyProperties(TdProxy.SetMeasure(this),this);
        }

        public override void UpdateFromTD()
        {
            // Reads by Handle, so Handle and the proxy must already be set.
            ObjectMapper.CopyProperties(TdProxy.GetMeasure(Handle, false),this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            // The order matters: Update uses TdProxy and the entity's Handle, so both are set
            // before the values are pushed.
            var created = td.CreateMeasure();
            Handle = created.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }

        // ITdDerived implementation
        double ITdDerived.TdVersion => 15;
        string ITdDerived.TdSourcePathname => "D:\\projects\\Thermal_Desktop\\TDDEV_ALPHA.git\\src\\Misc\\RcMeasureNodal.cpp";

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public Point3d Origin { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Dimensional<ModelLength> Size { get; set; }

        [DataMember]
        public bool OutputRegister { get; set; }

        [DataMember]
        public string RegisterName { get; set; }

        [DataMember]
        public int MapOption { get; set; }

        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public bool OutputNode { get; set; }

        [DataMember]
        public string Submodel { get; set; }

        [DataMember]
        public int NodeId { get; set; }

        [DataMember]
        public bool UseContactAndMass { get; set; }

        [DataMember]
        public Dimensional<Conductance> Cond { get; set; }

        [DataMember]
        public ExpressionData CondExp { get; set; }

        [DataMember]
        public Dimensional<ThermalMass> ThermalMass { get; set; }

        [DataMember]
        public ExpressionData ThermalMassExp { get; set; }

        [DataMember]
        public bool UseMLI { get; set; }

        [DataMember]
        public int Enabled { get; set; }

        [DataMember]
        public ExpressionData EnabledExp { get; set; }

        [DataMember]
        public bool DrawName { get; set; }

        [DataMember]
        public bool AllowMappingToXrefDomain { get; set; }

        /// <summary>
        /// Not a data member, so it is serialized only through _ZAxis.
        /// </summary>
        public DimensionlessVector3d ZAxis {
            get {
                // Returns a new normalized copy each time, so changing the returned vector does
                // not change the stored axis.
                return new DimensionlessVector3d(_ZAxis.Normal());
            }
            set {
                Units.SaveWorkingUnitsAndSetToSI();
                // value must be non-null, and a zero vector is stored as zero because Normalize
                // leaves it unchanged.
                _ZAxis = new Vector3d(value.Normal());
                Units.RestoreWorkingUnits();
            }
        }

        [DataMember]
        public Vector3d _ZAxis { get; set; }
    }
}
