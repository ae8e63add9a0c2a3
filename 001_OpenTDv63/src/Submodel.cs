/*
 * Creates a submodel with this object's name in the given ThermalDesktop, then attaches to its
 * proxy.
 */
using CRlog4net;
using OpenTDv63.Dimension;

namespace OpenTDv63
{
    public class Submodel : SubmodelData
    {
        public override void CreateIn(ThermalDesktop td)
        {

            td.CreateSubmodel(Name);

			setTdProxy( td.TdProxy );
        }
    }
}
