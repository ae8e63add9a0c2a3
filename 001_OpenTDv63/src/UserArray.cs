/*
 * UserArray creates a user array in the model, adopts its handle and proxy, then Update checks the
 * data and pushes it.
 */
using System.Collections.Generic;

namespace OpenTDv63
{
    public class UserArray : RcLogicUserArrayData
    {
        public override void Update()
        {
            CheckData();
            ThermalDesktop.CheckStatus(TdProxy.SetRcLogicUserArray(this));
        }

        public override void CreateIn(ThermalDesktop td)
        {
            // The new array starts from a two-value list, and the Update call below overwrites it
            // with this object's data.
            var created = td.CreateUserArray(Submodel, ArrayId, new List<double> { 0, 1 });
            Handle = created.Handle;

            setTdProxy(td.TdProxy);

            Update();
        }
    }
}
