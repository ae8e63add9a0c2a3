/*
 * Base data contract for RadCAD articulators. It holds a local Transformation, a base Matrix3d, an
 * axis size, display flags and the handles of attached objects. KnownType lets an Assembly travel
 * where this type is declared. The constructor sets defaults, and ToString builds a readable label
 * from TypeName, Name and Handle. Cone, also defined here, adds the ThermalDesktop round trip on
 * top of RcConeData and runs CheckData before each send.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;

namespace OpenTDv63.RadCAD
{
    [DataContract]
    [KnownType(typeof(Assembly))]
    public class RcArticulatorData:TdDbEntityData, ITdDerived
    {
        public RcArticulatorData()
        {
            LocalTrans= new Transformation();
            BaseTrans=new Matrix3d();

            // AxisSize = 1 is assigned while SI is the working unit system. RestoreWorkingUnits
            // has to follow so the caller's units are back in effect.
            Units.SaveWorkingUnitsAndSetToSI();
            AxisSize=1;
            Units.RestoreWorkingUnits();

            Name=string.Empty;
            Comment=string.Empty;
            Activated=true;
            // The attached handle list starts empty rather than null.
            AttachedObjectHandles=new List<string> () ;
            DisplayBaseCS=true;
            DisplayArticName=false;
        }

        // ITdDerived
        double ITdDerived.TdVersion { get { return  9; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Conics\RcArticulator.cpp"; } }

        [DataMember]
        public Transformation LocalTrans{get;set;}

        [DataMember]
        public Matrix3d BaseTrans{get;set;}

        [DataMember]
        public Dimensional<ModelLength> AxisSize{get;set;}

        [DataMember]
        public string Name{get;set;}

        [DataMember]
        public string Comment{get;set;}

        [DataMember]
        public bool Activated{get;set;}

        [DataMember]
        public List<string> AttachedObjectHandles{get;set;}

        [DataMember]
        public bool DisplayBaseCS{get;set;}

        [DataMember]
        public bool DisplayArticName{get;set;}

        /// <summary>
        /// Example: with TypeName blank, Name "Arm" and Handle "2F", the result is
        /// "RcArticulator-Arm::2F". A blank Name or Handle is simply left out of the label.
        /// </summary>
        public override string ToString ()
        {
            string s;
            if(!string.IsNullOrWhiteSpace(TypeName))s=TypeName;
            else s="RcArticulator";
            if(!string.IsNullOrWhiteSpace(Name))s+="-"+Name;
            if(!string.IsNullOrWhiteSpace(Handle))s+="::"+Handle;
            return s;
        }
    }//end
}//end
namespace OpenTDv63.RadCAD
{
    [DataContract]
    public class Cone:RcConeData
    {
        /// <summary>
        /// CheckData first removes analysis groups marked NOTINCONFIG so they are never sent.
        /// </summary>
        public override void Update(){CheckData();Utility.ObjectMapper.CopyProperties(TdProxy.SetRcCone(this),this);}
        public override void UpdateFromTD(){Utility.ObjectMapper.CopyProperties(TdProxy.GetRcCone(this.Handle,false),this);}
        public override void CreateIn(ThermalDesktop td)
        {
            // CheckData runs here and again inside Update; the second pass has nothing left to
            // remove.
            CheckData();
            Cone cne;
            cne=td.CreateCone();
            this.Handle=cne.Handle;
            setTdProxy(td.TdProxy);
            this.Update();
        }//end
    }//end
}//end
