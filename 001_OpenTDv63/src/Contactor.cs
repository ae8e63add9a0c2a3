using System;
using System.ServiceModel;
using OpenTDv63;

namespace OpenTDv63
{
	/// <summary>
	/// TD Object that represents a FloCAD contactor connection.
	/// </summary>
	public class Contactor : RcConnData
	{
		public override void Update()
		{				
			// Unlike the entity classes, this does not catch FaultException, so faults reach
			// callers unwrapped.
			Utility.ObjectMapper.CopyProperties(TdProxy.SetRcConn(this), this);
		}

		public override void CreateIn(ThermalDesktop td)
		{
			// From and To must be set before CreateIn, because the host links them when the
			// contactor is created.
			var aContactor = td.CreateContactor(this.From, this.To);
			Handle = aContactor.Handle;

            setTdProxy(td.TdProxy);
			Update();
		}
	}
}
