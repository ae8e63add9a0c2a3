/*
 * Carries a mesh as lists of faces and 3D vertices and moves it to and from Thermal Desktop.
 * Unlike the conic shapes, it sets no unit defaults or expressions and never calls CheckData.
 * Instead, each proxy call returns a status that ThermalDesktop.CheckStatus inspects.
 */
using System.CodeDom;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.RadCAD
{
    [DataContract]
    [KnownType(typeof(MeshFD))]
    public class RcMeshFDData : RcEntityData, ITdDerived
    {
        public RcMeshFDData()
            : base()
        {
            #region Manual Defaults
            // Both lists start empty rather than null, so CreateIn can pass them straight to the
            // host.
            Faces = new List<Face>();
            Vertices = new List<Point3d>();
            #endregion
        }

        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\Conics\RcMeshFD.cpp"; }
        }

        #region Variables
        [DataMember]
        public List<Face> Faces { get; set; }
        [DataMember]
        public List<Point3d> Vertices { get; set; }
        #endregion
    }

    [DataContract]
    public class MeshFD : RcMeshFDData
    {
        #region Methods
        public override void Update()
        {
            // Nothing is copied back after a write; only the status is checked.
            ThermalDesktop.CheckStatus(TdProxy.SetRcMeshFD(this));
        }

        public override void UpdateFromTD()
        {
            RcMeshFDData data;
            // The proxy fills data through an out parameter, and its fields are copied onto this
            // instance only after the status check.
            ThermalDesktop.CheckStatus(TdProxy.GetRcMeshFD(Handle, false, out data));
            ObjectMapper.CopyProperties(data, (RcMeshFDData)this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            // Faces and vertices go in at creation, then Update sends the full object once Handle
            // and proxy are set.
            var newEntity = td.CreateMeshFD(Faces, Vertices);
            Handle = newEntity.Handle;
            setTdProxy(td.TdProxy);
            Update();
        }
        #endregion
    }
}
