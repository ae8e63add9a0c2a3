/*
 * Describes a parabolic trough as serializable data: a focal length and X and Y extents, each
 * paired with an expression object. ParabolicTrough handles the exchange with Thermal Desktop.
 * Update validates, writes through TdProxy and copies the reply back. UpdateFromTD reads by
 * Handle. CreateIn validates, makes the entity, then sets the handle and proxy that Update needs.
 */
using System.CodeDom;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD
{
    /// <summary>
    /// Registers ParabolicTrough for data contract serialization through this base.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ParabolicTrough))]
    public class RcParabolicTroughData : RcConicData, ITdDerived
    {
        public RcParabolicTroughData()
            : base()
        {
            // Read in SI: a focal length of 0.1, X spanning -1 to 1 symmetric about zero, and Y
            // spanning 0 to 1.
            Units.SaveWorkingUnitsAndSetToSI();
            FocalLength = 0.1;
            XMin = -1.0;
            XMax = 1.0;
            YMin = 0.0;
            YMax = 1.0;
            Units.RestoreWorkingUnits();

            FocalLengthExp = new ExpressionData();
            XMinExp = new ExpressionData();
            XMaxExp = new ExpressionData();
            YMinExp = new ExpressionData();
            YMaxExp = new ExpressionData();
        }

        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\Conics\RcParabolicTrough.cpp"; }
        }

        #region Variables
        [DataMember]
        public Dimensional<ModelLength> FocalLength { get; set; }
        [DataMember]
        public Dimensional<ModelLength> XMin { get; set; }
        [DataMember]
        public Dimensional<ModelLength> XMax { get; set; }
        [DataMember]
        public Dimensional<ModelLength> YMin { get; set; }
        [DataMember]
        public Dimensional<ModelLength> YMax { get; set; }
        [DataMember]
        public ExpressionData FocalLengthExp { get; set; }
        [DataMember]
        public ExpressionData XMinExp { get; set; }
        [DataMember]
        public ExpressionData XMaxExp { get; set; }
        [DataMember]
        public ExpressionData YMinExp { get; set; }
        [DataMember]
        public ExpressionData YMaxExp { get; set; }
        #endregion
    }

    [DataContract]
    public class ParabolicTrough : RcParabolicTroughData
    {
        #region Methods
        public override void Update()
        {
            CheckData();
            // The reply from the host is copied back, so the object reflects what was actually
            // stored.
            ObjectMapper.CopyProperties(TdProxy.SetRcParabolicTrough(this), (RcParabolicTroughData)this);
        }

        public override void UpdateFromTD()
        {
            // A pure read with no CheckData.
            ObjectMapper.CopyProperties(TdProxy.GetRcParabolicTrough(Handle, false), (RcParabolicTroughData)this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            CheckData();

            var newEntity = td.CreateParabolicTrough();
            Handle = newEntity.Handle;
            // Update goes through TdProxy, so the proxy must be attached before it.
            setTdProxy(td.TdProxy);

            Update();
        }
        #endregion
    }
}
