/*
 * Tracker settings layered on the articulator data. They cover when the tracker is enabled, a
 * TrackTarget of SUN, PLANET, STAR or LOCKED, a star right ascension and declination, from/to,
 * lock and orbit start/end angles, and the orbit angle type. Each setting except the angle type
 * has an ExpressionData companion. This constructor body runs after RcArticulatorData's, so the
 * articulator defaults are already in place. Assembly, also defined here, is the articulator's
 * ThermalDesktop round-trip class.
 */
using System.Runtime.Serialization;
using OpenTDv63.Dimension;

namespace OpenTDv63.RadCAD
{
    [DataContract]
    [KnownType( typeof(Tracker))]
    public class RcTrackerData:RcArticulatorData, ITdDerived
    {
        public RcTrackerData () 
        {
            // Defaults are ALWAYS enabled, tracking SUN, all other angles zero and kTrueAnom. The
            // zeros read the same in any angle unit and sit outside the SI bracket.
            EnabledStatus = EnabledStatusTypes.ALWAYS; EnabledStatusExp = new ExpressionData();
            TrackTarget = TrackTargetTypes.SUN; TrackTargetExp = new ExpressionData();
            StarRa=0;StarRaExp=new ExpressionData();
            StarDec=0;StarDecExp=new ExpressionData();
            FromAngle=0;FromAngleExp=new ExpressionData();
            LockAngle=0;LockAngleExp=new ExpressionData();
            OrbitStartAngle=0;OrbitStartAngleExp=new ExpressionData();
            OrbitAngleType=OrbitAngleTypes.kTrueAnom;
            
            // Only the two 360 upper limits are assigned under SI working units, after which the
            // caller's units are restored.
            Units.SaveWorkingUnitsAndSetToSI();
            ToAngle=360;ToAngleExp=new ExpressionData();
            OrbitEndAngle=360;OrbitEndAngleExp=new ExpressionData();
            Units.RestoreWorkingUnits();    
        }

        // ITdDerived
        double ITdDerived.TdVersion { get { return  13; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Conics\RcTracker.cpp"; } }

        // types
        public enum EnabledStatusTypes {ALWAYS,SUNONLY,SHADEONLY,DISABLED,BETWEENPOS}
        public enum TrackTargetTypes {SUN,PLANET,STAR,LOCKED}
        public enum OrbitAngleTypes {kTrueAnom,kMeanAnom}

        // Main Tracker Geometry

        [DataMember]
        public EnabledStatusTypes EnabledStatus{get;set;}
        [DataMember]
        public ExpressionData EnabledStatusExp{get;set;}

        [DataMember]
        public TrackTargetTypes TrackTarget{get;set;}
        [DataMember]
        public ExpressionData TrackTargetExp{get;set;}

        [DataMember]
        public Dimensional<Angle> StarRa{get;set;}
        [DataMember]
        public ExpressionData StarRaExp{get;set;}

        [DataMember]
        public Dimensional<Angle> StarDec{get;set;}
        [DataMember]
        public ExpressionData StarDecExp{get;set;}

        [DataMember]
        public Dimensional<Angle> FromAngle{get;set;}
        [DataMember]
        public ExpressionData FromAngleExp{get;set;}

        [DataMember]
        public Dimensional<Angle> ToAngle{get;set;}
        [DataMember]
        public ExpressionData ToAngleExp{get;set;}

        [DataMember]
        public Dimensional<Angle> LockAngle{get;set;}
        [DataMember]
        public ExpressionData LockAngleExp{get;set;}

        [DataMember]
        public Dimensional<Angle> OrbitStartAngle{get;set;}
        [DataMember]
        public ExpressionData OrbitStartAngleExp{get;set;}

        [DataMember]
        public Dimensional<Angle> OrbitEndAngle{get;set;}
        [DataMember]
        public ExpressionData OrbitEndAngleExp{get;set;}

        [DataMember]
        public OrbitAngleTypes OrbitAngleType{get;set;}
    }//end
}//end
namespace OpenTDv63.RadCAD
{
    [DataContract]
    public class Assembly:RcArticulatorData
    {
        public override void Update()
        {
            // There is no CheckData here, because RcArticulatorData derives from TdDbEntityData
            // rather than RcEntityData and so has no analysis groups to remove.
            Utility.ObjectMapper.CopyProperties(TdProxy.SetRcArticulator(this),this);
        }
        public override void UpdateFromTD()
        {
            Utility.ObjectMapper.CopyProperties(TdProxy.GetRcArticulator(this.Handle,false),this);
        }
        public override void CreateIn(ThermalDesktop td)
        {
            Assembly a;
            // The assembly is created at a default Point3d. Handle and proxy go in before Update
            // sends the full articulator state.
            a=td.CreateAssembly(new Point3d ());
            this.Handle=a.Handle;
            setTdProxy(td.TdProxy);
            this.Update();
        }
    }// end
}//end
