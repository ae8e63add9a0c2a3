/*
 * UserCode creates a user-code object in the model, adopts its handle and proxy, then pushes its
 * fields through Update.
 */
namespace OpenTDv63
{
    public class UserCode : RcLogicUserCodeData
    {
        public override void Update()
        {
            ThermalDesktop.CheckStatus(TdProxy.SetRcLogicUserCode(this));
        }

        public override void CreateIn(ThermalDesktop td)
        {
            var created = td.CreateUserCode();
            Handle = created.Handle;

            setTdProxy(td.TdProxy);

            Update();
        }
    }
}
