/*
 * Wraps a named optical-property set in Thermal Desktop. Reads and writes go through the proxy by
 * Name, and each status they return is passed to ThermalDesktop.CheckStatus.
 */
namespace OpenTDv63.RadCAD
{
  using OpenTDv63.Dimension;
  using OpenTDv63.Utility;
  public class OpticalProps : OpticalPropsData
  {
    public override void Update()
    {
      ThermalDesktop.CheckStatus(this.TdProxy.SetOpticalProps(this));
    }
    public override void UpdateFromTD()
    {
      OpenTDv63.RadCAD.OpticalPropsData obj;
      ThermalDesktop.CheckStatus(this.TdProxy.GetOpticalProps(this.Name, out obj));
      ObjectMapper.CopyProperties(obj, this);
    }
    public override void CreateIn(ThermalDesktop td)
    {
      // Created by Name, not Handle, so Name must be set first.
      td.CreateOpticalProps(this.Name);
      this.setTdProxy(td.TdProxy);
      this.Update();
    }
  }
}
