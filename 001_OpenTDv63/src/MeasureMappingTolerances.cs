/*
 * Holds the tolerances and flags used when mapping results, and sends them to or reads them from
 * Thermal Desktop through the proxy. There is no object to create in TD, so CreateIn only attaches
 * the proxy and pushes the current settings. UpdateFromTD copies TD's current values back.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;
using System.Runtime.Serialization;


namespace OpenTDv63
{
    /// <summary>
    /// TD object used in interface to provide MapResults with a set of tolerances.
    /// </summary>
    [DataContract]
    public class MeasureMappingTolerances : OpenTDObject
    {
        public MeasureMappingTolerances()
        {
            // Both options are int flags, with 0 and 1 as the values set here.
            IgnoreThicknessForMappingIfGenCondCapOff = 0;
            UseAdvancedMapMethod = 1;
            Units.SaveWorkingUnitsAndSetToSI();
            // The list is filled under SI working units, so the entries are SI lengths rising from
            // 0 to 0.00004.
            Tolerances = new DimensionalList<ModelLength>()
            {
                 0,
                 (Dimensional<ModelLength>)0.000001,
                 (Dimensional<ModelLength>)0.000002,
                 (Dimensional<ModelLength>)0.000004,
                 (Dimensional<ModelLength>)0.000010,
                 (Dimensional<ModelLength>)0.00002,
                 (Dimensional<ModelLength>)0.000040
            };
            Units.RestoreWorkingUnits();
        }

        /// <summary>
        /// NOTE: No CreateIn because object cannot be created.
        /// </summary>
        /// <param name="td"></param>
        public override void CreateIn(ThermalDesktop td)
        {
            // Nothing new is created in TD; this call only connects the proxy and sends the
            // settings.
            setTdProxy(td.TdProxy);
            Update();
        }

        public override void Update()
        {
            // This is a one-way send, and the proxy's return value is not used.
            TdProxy.SetMeasureMappingTolerances(this);
        }

        public override void UpdateFromTD()
        {
            ObjectMapper.CopyProperties(TdProxy.GetMeasureMappingTolerances(), this);
        }

        #region properties
        [DataMember]
        public int IgnoreThicknessForMappingIfGenCondCapOff { get; set; }
        [DataMember]
        public int UseAdvancedMapMethod { get; set; }
        [DataMember]
        public DimensionalList<ModelLength> Tolerances { get; set; }
        #endregion
    }
}
