/*
 * Keeps a rectangle as serializable data made of two extents, XMax and YMax, each with an
 * expression object. Rectangle syncs it with Thermal Desktop: write with validation and copy-back,
 * read by Handle, and create, which ends with an Update.
 */
using System.CodeDom;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD
{
    [DataContract]
    [KnownType(typeof(Rectangle))]
    public class RcRectangleData : RcConicData, ITdDerived
    {
        public RcRectangleData()
            : base()
        {
            // Both extents default to 1 in SI.
            Units.SaveWorkingUnitsAndSetToSI();
            XMax = 1.0;
            YMax = 1.0;
            Units.RestoreWorkingUnits();

            XMaxExp = new ExpressionData();
            YMaxExp = new ExpressionData();
        }

        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\Conics\RcRectangle.cpp"; }
        }

        #region Variables
        [DataMember]
        public Dimensional<ModelLength> XMax { get; set; }
        [DataMember]
        public Dimensional<ModelLength> YMax { get; set; }
        [DataMember]
        public ExpressionData XMaxExp { get; set; }
        [DataMember]
        public ExpressionData YMaxExp { get; set; }
        #endregion
    }

    [DataContract]
    public class Rectangle : RcRectangleData
    {
        #region Methods
        public override void Update()
        {
            CheckData();
            // The host's returned object overwrites the local fields.
            ObjectMapper.CopyProperties(TdProxy.SetRcRectangle(this), (RcRectangleData)this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetRcRectangle(Handle, false), (RcRectangleData)this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            CheckData();

            var newEntity = td.CreateRectangle();
            Handle = newEntity.Handle;
            // Handle and proxy must be set before Update uses them.
            setTdProxy(td.TdProxy);

            Update();
        }
        #endregion
    }
}
