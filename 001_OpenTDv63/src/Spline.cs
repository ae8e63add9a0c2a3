/*
 * Spline entity data that is first created in ThermalDesktop, then kept in step by sending itself
 * through the proxy and copying the returned state back onto itself.
 */
using System.Runtime.Serialization;
using OpenTDv63.Internal.Communication;

namespace OpenTDv63
{
  [DataContract]
  public class Spline : TdDbEntityData
  {
    public Spline()
    {
      NurbsData = new NurbsData();
    }

    public override void Update()
    {
      try {
        Utility.ObjectMapper.CopyProperties(TdProxy.SetSpline(this), this);
      }
      catch (System.ServiceModel.FaultException e) { throw new OpenTDException(e.Message, e); }
    }

    public override void CreateIn (ThermalDesktop td)
    {
      Spline spline = td.CreateSpline();
      Handle = spline.Handle;

      // Handle and proxy are set before Update, because Update sends this object through TdProxy.
      setTdProxy(td.TdProxy);

      Update();
    }

    // data:
    [DataMember]
    public NurbsData NurbsData { get; set; }
  }
}
