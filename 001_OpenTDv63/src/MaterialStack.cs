/*
 * Syncs a material stack with ThermalDesktop by Name. CreateIn creates the stack, attaches the
 * proxy and pushes all properties. UpdateFromTD copies the stored stack over this object. Every
 * proxy status goes to CheckStatus.
 */
namespace OpenTDv63
{
	public class MaterialStack : MaterialStackData
	{
		public override void Update()
		{
			ThermalDesktop.CheckStatus(this.TdProxy.SetMaterialStack(this));
		}
		public override void UpdateFromTD()
		{
			MaterialStackData td;
			ThermalDesktop.CheckStatus(this.TdProxy.GetMaterialStack(this.Name, out td));
			Utility.ObjectMapper.CopyProperties(td, this);
        }
		public override void CreateIn(ThermalDesktop td)
		{
			td.CreateMaterialStack(this.Name);
			this.setTdProxy(td.TdProxy);
			this.Update();
		}
	}
}
