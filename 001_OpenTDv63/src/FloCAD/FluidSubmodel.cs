/*
 * Creates a fluid submodel by Name and pushes its data, with CheckData validating before each send
 * and CheckStatus checking the result.
 */
namespace OpenTDv63.FloCAD
{
    public class FluidSubmodel : FluidSubmodelData
    {
        public override void Update()
        {
            CheckData();
            ThermalDesktop.CheckStatus(TdProxy.SetFluidSubmodel(this));
        }

        public override void CreateIn(ThermalDesktop td)
        {
            td.CreateFluidSubmodel(Name);
            setTdProxy(td.TdProxy);
            Update();
        }
    }
}
