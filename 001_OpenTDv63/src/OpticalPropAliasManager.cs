using System;
using System.Collections.Generic;
using System.Linq;
using OpenTDv63.Internal.Communication;

namespace OpenTDv63
{
    /// <summary>
    /// Accessor class for getting and setting optical properties aliases.
    /// </summary>
    public class OpticalPropAliasManager
    {
        /// <summary>
        /// Instances are only made inside the library; TdProxy must be set before any method is
        /// called.
        /// </summary>
        internal OpticalPropAliasManager() { }

        /// <summary>
        /// Create or updates an OpticalPropAlias to point at a specified OpticalProp material.
        /// </summary>
        /// <param name="aliasName">The name of the <see cref="OpticalPropAlias">OpticalPropAlias</see> to update.</param>
        /// <param name="materialName">The name of the material that aliasName should now refer to.</param>
        public void CreateOrUpdateAlias(string aliasName, string materialName)
        {
            ThermalDesktop.CheckStatus(TdProxy.CreateOpticalPropAlias(aliasName, materialName));
        }

        /// <summary>
        /// Gets the name of the material that the <see cref="OpticalPropAlias">OpticalPropAlias</see> has taken on from the thermal model.
        /// </summary>
        /// <param name="name">The name of the <see cref="OpticalPropAlias">OpticalPropAlias</see> to get.</param>
        /// <returns>A tuple containing the name and material of the OpticalPropAlias.</returns>
        public Tuple<String, String> GetAlias(string name)
        {
            List<Tuple<String, String>> aliases = GetAliases();

            try
            {
                // Single fails both when no alias matches and when several do. The catch turns
                // either case, and any other exception, into "not found".
                return aliases.Single(x => x.Item1 == name);
            }
            catch
            {
                throw new OpenTDException("OpticalProp Alias '" + name + "' not found.");
            }

        }

        /// <summary>
        /// Gets the names of the <see cref="OpticalPropAlias">OpticalPropAliases</see> that are currently in the thermal model, along with the material each has taken on.
        /// </summary>
        /// <returns>A list of all aliased names and materials in the thermal model.</returns>
        public List<Tuple<String, String>> GetAliases()
        {
            List<Tuple<String, String>> retval;
            // CheckStatus runs before the list is returned, so a failed call never hands back
            // retval.
            ThermalDesktop.CheckStatus(TdProxy.GetOpticalPropAliases( out retval ));
            return retval;
        }

        internal ITdCommander TdProxy { get; set; }
    }
}
