/*
 * Links a Matrix3d to a Thermal Desktop instance. Update sends a plain Matrix3d copy of this
 * object, and UpdateFromTD copies the instance's current matrix back in.
 */
using OpenTDv63.Utility;

namespace OpenTDv63
{
    public class UCS : Matrix3d, IUpdatable
    {
        private ThermalDesktop td;

        internal UCS(ThermalDesktop _td)
        {
            td = _td;
        }

        public void Update()
        {
            td.TdProxy.SetUCS(new Matrix3d(this));
        }

        public void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(td.TdProxy.GetUCS(), this);
        }
    }
}
