/*
 * Holds a named material stack's comment, layers and lateral conductor setting as a serializable
 * data contract, reporting version 3 through ITdDerived. Its Update, UpdateFromTD and CreateIn
 * throw OpenTDException; MaterialStack overrides them to reach ThermalDesktop. Renames go through
 * ProxyRename to the proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract()]
    [KnownType(typeof(MaterialStack))]
    public class MaterialStackData : UniqueNameObject, ITdDerived
    {
        public MaterialStackData()
        {
            Comment = String.Empty;
            // A new stack starts with one default layer rather than an empty list.
            Layers = new List<MaterialStackLayerData> {new MaterialStackLayerData()};
            GenerateLateralConductors = 0;
        }

        #region ITdDerived

        double ITdDerived.TdVersion { get { return 3; } }
        String ITdDerived.TdSourcePathname { get { return "src\\FloCAD\\WallLayers.cpp"; } }
        String ITdDerived.TdClassName { get { return null; } }

        #endregion ITdDerived

        public override void Update()
        {
            throw new OpenTDException("Method not implemented.");
        }

        public override void UpdateFromTD()
        {
            throw new OpenTDException("Method not implemented.");
        }

        public override void CreateIn(ThermalDesktop td)
        {
            throw new OpenTDException("Method not implemented.");
        }
        
        #region Data
        [DataMember()]
        public String Comment { get; set; }
        [DataMember()]
        public List<MaterialStackLayerData> Layers { get; set; }
        [DataMember()]
        public int GenerateLateralConductors { get; set; }
        #endregion Data

        /// <summary>
        /// Sends the old and new names to the proxy and passes the returned status to CheckStatus.
        /// </summary>
        protected override void ProxyRename (String from, String to)
        {
            ThermalDesktop.CheckStatus(this.TdProxy.RenameMaterialStack(from, to));
        }
    }
}
