/*
 * A locator port carrying a loss coefficient and a path fraction, each with its expression, plus
 * inlet, outlet and other flags. It is created at a point on an attached object and is then kept
 * in step with the model through TdProxy.
 */
using System.Runtime.Serialization;
using OpenTDv63.Utility;

namespace OpenTDv63.FloCAD
{
    [DataContract]
    public class FkLocator : Port, ITdDerived
    {
        public FkLocator()
            : base()
        {
            LossCoefficient = 0.0;
            LossCoefficientExp = new ExpressionData();
            UseFkCalc = false;
            PathFrac = 0.0;
            PathFracExp = new ExpressionData();
            Inlet = false;
            Outlet = false;
            ApplyAfth = false;
        }

        public override void Update()
        {
            ObjectMapper.CopyProperties(TdProxy.SetFkLocator(this), this);
        }

        public override void CreateIn(ThermalDesktop td)
        {
            // Only the first attached object is used, together with Origin, to place the locator.
            // Creating one with no attached objects fails on this index.
            FkLocator fkL = td.CreateFkLocator(AttachedObjects[0].Handle, Origin);
            Handle = fkL.Handle;
            setTdProxy(td.TdProxy);
            // Update sends every property and copies the returned state back, so fields set before
            // CreateIn are applied here.
            Update();
        }

        double ITdDerived.TdVersion { get { return 2; } }
        string ITdDerived.TdSourcePathname { get { return "src\\FloCAD\\RcFk.cpp"; } }

        // Properties/Fields:
        [DataMember]
        public double LossCoefficient { get; set; }
        [DataMember]
        public ExpressionData LossCoefficientExp { get; set; }
        [DataMember]
        public bool UseFkCalc { get; set; }
        [DataMember]
        public double PathFrac { get; set; }
        [DataMember]
        public ExpressionData PathFracExp { get; set; }
        [DataMember]
        public bool Inlet { get; set; }
        [DataMember]
        public bool Outlet { get; set; }
        [DataMember]
        public bool ApplyAfth { get; set; }
    }
}
