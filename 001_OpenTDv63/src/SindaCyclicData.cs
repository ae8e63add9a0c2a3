/*
 * Cyclic-run settings for Sinda, serialized as a data contract. Each numeric setting is paired
 * with an ExpressionData property of the same name plus 'Exp'.
 */
using System.Runtime.Serialization;

namespace OpenTDv63
{
    /// <summary>Data class used to configure Sinda cyclic data.</summary>
    /// <remarks>Called by Sinda.Configure().</remarks>
    [DataContract]
    public class SindaCyclicData
    {
        /// <summary>
        /// Defaults: zero period and angle, convergence tolerance 0.01, damping 1.0, 10 loops,
        /// PerformFinalLoop and CyclicMode 0, and output saving enabled.
        /// </summary>
        public SindaCyclicData()
        {
            PeriodCyc = 0.0;
            // Each expression starts as a new ExpressionData, so none of them is null after
            // construction.
            PeriodCycExp = new ExpressionData();
            AngleCyc = 0.0;
            AngleCycExp = new ExpressionData();
            ConvTolCyc = 1.0e-2;
            ConvTolCycExp = new ExpressionData();
            DampCyc = 1.0;
            DampCycExp = new ExpressionData();
            NloopsCyc = 10;
            NloopsCycExp = new ExpressionData();
            // PerformFinalLoop and CyclicMode are plain ints, and this class accepts any value for
            // them.
            PerformFinalLoop = 0;
            CyclicMode = 0;
            DisableOutputSave = false;
        }

        //data:
        [DataMember]
        public double PeriodCyc { get; set; }
        [DataMember]
        public ExpressionData PeriodCycExp { get; set; }
        [DataMember]
        public double AngleCyc { get; set; }
        [DataMember]
        public ExpressionData AngleCycExp { get; set; }
        [DataMember]
        public double ConvTolCyc { get; set; }
        [DataMember]
        public ExpressionData ConvTolCycExp { get; set; }
        [DataMember]
        public double DampCyc { get; set; }
        [DataMember]
        public ExpressionData DampCycExp { get; set; }
        [DataMember]
        public int NloopsCyc { get; set; }
        [DataMember]
        public ExpressionData NloopsCycExp { get; set; }
        [DataMember]
        public int PerformFinalLoop { get; set; }
        [DataMember]
        public int CyclicMode { get; set; }
        [DataMember]
        public bool DisableOutputSave { get; set; }
    }
}
