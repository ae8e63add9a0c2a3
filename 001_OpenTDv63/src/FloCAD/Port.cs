/*
 * Port adds to the serializable port record (RcPortData) the calls that place it in a
 * ThermalDesktop model. CreateIn creates a port in the model, takes its handle and proxy, then
 * runs Update. Update sends this object through the proxy and copies the returned state back onto
 * it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Forms;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63.FloCAD
{
    /// <summary>
    /// Port object.
    /// </summary>
    [DataContract]
    public class Port : RcPortData
    {
        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetRcPort(this), this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            // Only the first attached connection is passed; an empty AttachedObjects list throws
            // here.
            var port = td.CreatePort(AttachedObjects[0]);

            Handle = port.Handle;
            setTdProxy(td.TdProxy);
            // The proxy must be set first because Update calls through TdProxy.
            Update();
        }
    }

    /// <summary>
    /// Serializable Port Data Object.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Port))]
    public class RcPortData : TdDbEntityData, ITdDerived
    {
        /// <summary>
        /// Create a Port data objects.
        /// </summary>
        public RcPortData()
        {
            AttachedObjects = new List<Connection>();

            Origin = new Point3d();

            Comment = String.Empty;

            ColorIndex = 1;
        }

        double ITdDerived.TdVersion { get { return 4; } }

        string ITdDerived.TdSourcePathname { get { return @"src\FloCAD\RcPort.cpp"; } }

        #region Data Members

        /// <summary>
        /// Attached objects collection.
        /// </summary>
        [DataMember]
        public List<Connection> AttachedObjects { get; set; }

        /// <summary>
        /// Port Origin.
        /// </summary>
        [DataMember]
        public Point3d Origin { get; set; }

        /// <summary>
        /// Port user comment.
        /// </summary>
        [DataMember]
        public string Comment { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            // Submodel and id are fixed placeholders, so only Comment varies in the text.
            return ToString("NoSubmodel", "NoId", Comment);
        }

        #endregion
    }
}
