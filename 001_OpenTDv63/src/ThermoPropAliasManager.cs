/*
 * Creates, lists and looks up thermo-property aliases through the model proxy. Each result status
 * goes through ThermalDesktop.CheckStatus, and an alias is returned as an (alias, material) tuple.
 */
using System;
using System.Linq;
using OpenTDv63.Internal.Communication;
using System.Collections.Generic;

namespace OpenTDv63
{
    public class ThermoPropAliasManager
    {
        /// <summary>
        /// The constructor is internal, so instances come from inside the library, which must also
        /// set TdProxy before any call.
        /// </summary>
        internal ThermoPropAliasManager() { }

        public void CreateOrUpdateAlias(string aliasName, string materialName)
        {
            ThermalDesktop.CheckStatus(TdProxy.CreateThermoPropAlias(aliasName, materialName));
        }
        /// <summary>
        /// The full list is fetched and then matched on Item1. Single fails on zero matches and on
        /// duplicate names alike, and both cases are reported as not found.
        /// </summary>
        public Tuple<string, string> GetAlias(string name)
        {
            var allAliases = GetAliases();
            try
            {
                return allAliases.Single(x => x.Item1 == name);
            }
            catch
            {
                throw new OpenTDException("ThermoProp Alias '" + name + "' not found.");
            }
        }

        public List<Tuple<string, string>> GetAliases()
        {
            List<Tuple<string, string>> aliases;
            ThermalDesktop.CheckStatus(TdProxy.GetThermoPropAliases(out aliases));
            return aliases;
        }

        internal ITdCommander TdProxy { get; set; }
    }
}
