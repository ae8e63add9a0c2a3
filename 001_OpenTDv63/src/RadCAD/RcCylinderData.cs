/*
 * Default geometry for a RadCAD cylinder: height, radius and a start and end angle, each with an
 * ExpressionData companion. KnownType lets a Cylinder stand in for this type during serialization.
 * The constructor assigns the numeric defaults under SI working units and restores the caller's
 * units afterwards.
 */
using OpenTDv63.Dimension;
using System.Runtime.Serialization;

namespace OpenTDv63.RadCAD
{
    [DataContract]
    [KnownType(typeof(Cylinder))]
    public class RcCylinderData:RcConicData, ITdDerived
    {
        public RcCylinderData()
        {
            // Height 1 and radius 1 in SI, swept from 0 to 360.
            Units.SaveWorkingUnitsAndSetToSI(); 
            Height=1;
            Radius=1;
            StartAngle=0;
            EndAngle=360;
            Units.RestoreWorkingUnits();

            HeightExp=new ExpressionData();
            RadiusExp=new ExpressionData();
            StartAngleExp=new ExpressionData();
            EndAngleExp=new ExpressionData();
        }

        // ITdDerived
        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Conics\RcCylinder.cpp"; } }
        
        [DataMember]
        public Dimensional<ModelLength> Height{get;set;}
        [DataMember]
        public Dimensional<ModelLength> Radius{get;set;}
        [DataMember]
        public Dimensional<Angle> StartAngle{get;set;}
        [DataMember]
        public Dimensional<Angle> EndAngle{get;set;}

        [DataMember]
        public ExpressionData HeightExp{get;set;}
        [DataMember]
        public ExpressionData RadiusExp{get;set;}
        [DataMember]
        public ExpressionData StartAngleExp{get;set;}
        [DataMember]
        public ExpressionData EndAngleExp{get;set;}
    }
}
