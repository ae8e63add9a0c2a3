/*
 * Default geometry and ExpressionData companions for a RadCAD cone: height, base and top radius,
 * and a start and end angle. The constructor sets the lengths and angles while SI is the working
 * unit system, then creates one ExpressionData per dimensional value. Disk, also defined here,
 * gives RcDiskData the same create, send and fetch cycle that Cone gives this type.
 */
using OpenTDv63.Dimension;
using System.Runtime.Serialization;

namespace OpenTDv63.RadCAD
{
    [DataContract]
    [KnownType(typeof(Cone))]
    public class RcConeData:RcConicData, ITdDerived
    {
        public RcConeData()
        {
            // Defaults are height 1, base radius 0, top radius 1 and an angle range of 0 to 360,
            // all assigned under SI. The restore call hands the caller's working units back.
            Units.SaveWorkingUnitsAndSetToSI();
            Height=1;
            BaseRadius=0;
            TopRadius=1;
            StartAngle=0;
            EndAngle=360;
            Units.RestoreWorkingUnits();           

            // The companions are created after the restore, since they hold no unit-dependent
            // number here.
            HeightExp=new ExpressionData();
            BaseRadiusExp=new ExpressionData();
            TopRadiusExp=new ExpressionData();
            StartAngleExp=new ExpressionData();
            EndAngleExp=new ExpressionData();
        }

        // ITdDerived
        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Conics\RcCone.cpp"; } }
        
        [DataMember]
        public Dimensional<ModelLength> Height{get;set;}
        [DataMember]
        public Dimensional<ModelLength> BaseRadius{get;set;}
        [DataMember]
        public Dimensional<ModelLength> TopRadius{get;set;}
        [DataMember]
        public Dimensional<Angle> StartAngle{get;set;}
        [DataMember]
        public Dimensional<Angle> EndAngle{get;set;}

        [DataMember]
        public ExpressionData HeightExp{get;set;}
        [DataMember]
        public ExpressionData BaseRadiusExp{get;set;}
        [DataMember]
        public ExpressionData TopRadiusExp{get;set;}
        [DataMember]
        public ExpressionData StartAngleExp{get;set;}
        [DataMember]
        public ExpressionData EndAngleExp{get;set;}
    }
}
namespace OpenTDv63.RadCAD
{
    [DataContract]
    public class Disk:RcDiskData
    {
        /// <summary>
        /// Same order as Cone: CheckData removes NOTINCONFIG analysis groups, then the object
        /// returned by SetRcDisk is copied onto this instance.
        /// </summary>
        public override void Update(){CheckData();Utility.ObjectMapper.CopyProperties(TdProxy.SetRcDisk(this),this);}
        public override void UpdateFromTD(){Utility.ObjectMapper.CopyProperties(TdProxy.GetRcDisk(this.Handle,false),this);}
        public override void CreateIn(ThermalDesktop td)
        {
            // The bare disk comes from CreateDisk. Its Handle and the proxy must be set before
            // Update pushes this instance's values.
            CheckData();
            Disk d;
            d=td.CreateDisk();
            this.Handle=d.Handle;
            setTdProxy(td.TdProxy);
            this.Update();
        }//end
    }//end
}//end
