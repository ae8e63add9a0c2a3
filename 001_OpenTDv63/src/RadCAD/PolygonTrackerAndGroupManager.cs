/*
 * Three RadCAD wrappers that talk to ThermalDesktop through a TdProxy command channel. Polygon and
 * Tracker share the same round trip. Update sends the object and copies the returned state back
 * onto itself, and UpdateFromTD fetches by Handle and copies likewise. CreateIn makes a bare
 * entity, takes its Handle, attaches the proxy and then calls Update to push the remaining
 * properties. RadiationAnalysisGroupManager passes proxy status results to
 * ThermalDesktop.CheckStatus, and rewraps a FaultException as an OpenTDException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Linq;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD
{
    [DataContract]
    public class Polygon:RcEntityData
    {
        public Polygon()
        {
            _v=new List<Point3d>();
        }
        /// <summary>
        /// _v is the serialized member. Vertices returns that same list object, so anything added
        /// through Vertices becomes part of what is serialized and sent.
        /// </summary>
        [DataMember]
        public List<Point3d> _v {get;set;}
        public List<Point3d> Vertices {get{return _v;}}

        // Overloaded properties/functions
        public override void Update(){Utility.ObjectMapper.CopyProperties(TdProxy.SetPolygon(this),this);}
        public override void UpdateFromTD(){Utility.ObjectMapper.CopyProperties(TdProxy.GetPolygon(this.Handle),this);}
        public override void CreateIn(ThermalDesktop td)
        {
            // CreatePolygon takes the vertices up front. Handle and proxy must be in place before
            // Update, which reaches ThermalDesktop through TdProxy.
            Polygon p=td.CreatePolygon(this.Vertices);
            this.Handle=p.Handle;
            setTdProxy(td.TdProxy);
            this.Update();
        }
    }//end
}//end
namespace OpenTDv63.RadCAD
{
    public class RadiationAnalysisGroupManager
    {
        /// <summary>
        /// The internal constructor and internal proxy property mean only code in this assembly can
        /// create a manager and wire up its TdProxy.
        /// </summary>
        internal RadiationAnalysisGroupManager(){}
        internal Internal.Communication.ITdCommander TdProxy{get;set;}

        public void CreateOrUpdate( string name, string comment="")
        {
            ThermalDesktop.CheckStatus(TdProxy.CreateRadiationGroup(name,comment));
        }

        public Tuple<string,string> GetRadiationGroup( string name)
        {
            var RspObjects = GetRadiationGroups();
            try
            {
                // Single throws when no tuple, or more than one, has Item1 equal to name, and the
                // catch-all turns either case into the same "not found" OpenTDException. Errors
                // raised by GetRadiationGroups itself happen before the try, so they pass through
                // unchanged.
                return RspObjects.Single(x => x.Item1 == name);
            }
            catch
            {
                throw new OpenTDException("Radiation group '"+name+"' not found.");
            }
        }//end GetRadiationGroup

        public List<Tuple<string,string>> GetRadiationGroups()
        {
             List<Tuple<string,string> > groups;
             // The list comes through the out parameter and is returned only after CheckStatus has
             // seen the status.
             ThermalDesktop.CheckStatus(TdProxy.GetRadiationGroups(out groups));
             return groups;
        }//end GetRadiationGroups


        public string GetDefault()
        {
            try
            {
                // Only FaultException is rewrapped, and it is kept as the inner exception; other
                // exception types propagate as thrown.
                return TdProxy.GetDefaultRadiationGroup();
            }
            catch( FaultException fe )
            {
                throw new OpenTDException( fe.Message, fe );
            }
        }

        public void SetDefault( string name )
        {
            ThermalDesktop.CheckStatus(TdProxy.SetDefaultRadiationGroup( name ));
        }
    }//end
}//end
namespace OpenTDv63.RadCAD
{
    [DataContract]
    public class Tracker:RcTrackerData
    {
        public override void Update()
        {
            Utility.ObjectMapper.CopyProperties(TdProxy.SetTracker(this),this);
        }
        public override void UpdateFromTD()
        {
            Utility.ObjectMapper.CopyProperties(TdProxy.GetTracker(this.Handle,false),this);
        }
        public override void CreateIn(ThermalDesktop td)
        {
            Tracker t;
            // The tracker is created at a default Point3d. Its real settings arrive with the
            // Update call, made once Handle and proxy are set.
            t=td.CreateTracker(new Point3d());
            this.Handle=t.Handle;
            setTdProxy(td.TdProxy);
            this.Update();
        }

    }//end
}//end
