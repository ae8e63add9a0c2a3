/*
 * Default geometry for a RadCAD disk: a minimum and maximum radius and a start and end angle, each
 * with an ExpressionData companion. The constructor writes the numbers under SI working units and
 * then creates the companions. Cylinder, also defined here, gives RcCylinderData the same create,
 * send and fetch cycle as the other RadCAD shapes, removing NOTINCONFIG analysis groups before
 * each send.
 */
using OpenTDv63.Dimension;
using System.Runtime.Serialization;

namespace OpenTDv63.RadCAD
{
    [DataContract]
    [KnownType(typeof(Disk))]
    public class RcDiskData:RcConicData, ITdDerived
    {
        public RcDiskData()
        {
            // MinRadius 0 and MaxRadius 1 in SI, swept from 0 to 360. The restore call must stay
            // after the last Dimensional assignment.
            Units.SaveWorkingUnitsAndSetToSI();
            MinRadius=0;
            MaxRadius=1;
            StartAngle=0;
            EndAngle=360;
            Units.RestoreWorkingUnits();

            MinRadiusExp=new ExpressionData();
            MaxRadiusExp=new ExpressionData();
            StartAngleExp=new ExpressionData();
            EndAngleExp=new ExpressionData();
        }

        // ITdDerived
        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Conics\RcDisk.cpp"; } }

        [DataMember]
        public Dimensional<ModelLength> MinRadius{get;set;}
        [DataMember]
        public Dimensional<ModelLength> MaxRadius{get;set;}
        [DataMember]
        public Dimensional<Angle> StartAngle{get;set;}
        [DataMember]
        public Dimensional<Angle> EndAngle{get;set;}

        [DataMember]
        public ExpressionData MinRadiusExp{get;set;}
        [DataMember]
        public ExpressionData MaxRadiusExp{get;set;}
        [DataMember]
        public ExpressionData StartAngleExp{get;set;}
        [DataMember] 
        public ExpressionData EndAngleExp{get;set;}
    }
}
namespace OpenTDv63.RadCAD
{
    [DataContract]
    public class Cylinder:RcCylinderData
    {
        /// <summary>
        /// CheckData runs before SetRcCylinder, and the returned object is copied back onto this
        /// instance.
        /// </summary>
        public override void Update(){CheckData();Utility.ObjectMapper.CopyProperties(TdProxy.SetRcCylinder(this),this);}
        public override void UpdateFromTD(){Utility.ObjectMapper.CopyProperties(TdProxy.GetRcCylinder(this.Handle,false),this);}
        public override void CreateIn(ThermalDesktop td)
        {
            // CreateCylinder makes the bare entity. Handle and proxy are set before Update pushes
            // this instance's geometry and node settings.
            CheckData();
            Cylinder c;
            c=td.CreateCylinder();
            this.Handle=c.Handle;
            setTdProxy(td.TdProxy);
            this.Update();
        }//end
    }//end
}//end
