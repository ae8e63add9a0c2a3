using System.Collections.Generic;
using System.ServiceModel;

using OpenTDv63;

namespace OpenTDv63
{
    /// <summary>
    /// TD object that represents a RcArrayInterpol
	/// Execloc/Seqexec used to interpolate a value based on a pair of input arrays.
	/// </summary>
	public class ArrayInterpolation : RcArrayInterpolationData
	{
		public override void Update()
		{	
			// Validation runs before sending, so bad arrays raise OpenTDException locally instead
			// of reaching the host.
			Validate();
			// The host returns a status, and CheckStatus turns a failing one into an error.
			ThermalDesktop.CheckStatus(TdProxy.SetRcArrayInterpolation(this));
		}

		public override void CreateIn(ThermalDesktop td)
		{
            // Placeholder one-point arrays let creation succeed. The real X and Y values are then
            // sent by Update, which also validates them.
            var input = new List<double> { 1.0 };
            var output = new List<double> { 1.0 };
            var newArrayInterp = td.CreateArrayInterpolation(input, output, "OuputName");
            Handle = newArrayInterp.Handle;
            setTdProxy(td.TdProxy);
			Update();
		}
	}
}
