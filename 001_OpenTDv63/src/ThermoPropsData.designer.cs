namespace OpenTDv63
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using OpenTDv63.Dimension;
    using OpenTDv63.Internal;
    
    [KnownType(typeof(ThermoProps))]
    [DataContract]
    public class ThermoPropsData : UniqueNameObject, ITdDerived
    {
        public enum ThermoPropType
        {
            BASIC,
            LAMINATE,
            AGGREGATE
        };

        #region Fields and Props
        [DataMember]
        public int Color { get; set; }

        [DataMember]
        public Dimensional<CondPerLength> Conductivity { get; set; }

        [DataMember]
        public Dimensional<CondPerLength> ConductivityY { get; set; }

        [DataMember]
        public Dimensional<CondPerLength> ConductivityZ { get; set; }

        [DataMember]
        public Dimensional<Density> Density { get; set; }

        [DataMember]
        public Dimensional<SpecificHeat> SpecificHeat { get; set; }

        [DataMember]
        public double EffectiveEmissivity { get; set; }

        [DataMember]
        public ExpressionData ConductivityExp { get; set; }

        [DataMember]
        public ExpressionData ConductivityYExp { get; set; }

        [DataMember]
        public ExpressionData ConductivityZExp { get; set; }

        [DataMember]
        public ExpressionData DensityExp { get; set; }

        [DataMember]
        public ExpressionData SpecificHeatExp { get; set; }

        [DataMember]
        public ExpressionData EffectiveEmissivityExp { get; set; }

        [DataMember]
        public double AttenuationCoefficient { get; set; }

        [DataMember]
        public ExpressionData AttenuationCoefficientExp { get; set; }

        [DataMember]
        public int Anisotropic { get; set; }

        [DataMember]
        public int VarConductivity { get; set; }

        [DataMember]
        public int VarConductivityY { get; set; }

        [DataMember]
        public int VarConductivityZ { get; set; }

        [DataMember]
        public int VarSpecificHeat { get; set; }

        [DataMember]
        public int VarCondTempPres { get; set; }

        [DataMember]
        public int VarCondTempPresY { get; set; }

        [DataMember]
        public int VarCondTempPresZ { get; set; }

        [DataMember]
        public DimensionalList<Temp> ConductivityTemp { get; set; }

        [DataMember]
        public DimensionalList<CondPerLength> ConductivityValue { get; set; }

        [DataMember]
        public DimensionalList<Temp> ConductivityYTemp { get; set; }

        [DataMember]
        public DimensionalList<CondPerLength> ConductivityYValue { get; set; }

        [DataMember]
        public DimensionalList<Temp> ConductivityZTemp { get; set; }

        [DataMember]
        public DimensionalList<CondPerLength> ConductivityZValue { get; set; }

        [DataMember]
        public DimensionalList<Temp> SpecificHeatTemp { get; set; }

        [DataMember]
        public DimensionalList<SpecificHeat> SpecificHeatValue { get; set; }

        [DataMember]
        public DimensionalList<Temp> bivarTemperature { get; set; }

        [DataMember]
        public DimensionalList<Pressure> bivarPressure { get; set; }

        [DataMember]
        public DimensionalList<CondPerLength> bivarConductivity { get; set; }

        [DataMember]
        public DimensionalList<Temp> bivarTemperatureY { get; set; }

        [DataMember]
        public DimensionalList<Pressure> bivarPressureY { get; set; }

        [DataMember]
        public DimensionalList<CondPerLength> bivarConductivityY { get; set; }

        [DataMember]
        public DimensionalList<Temp> bivarTemperatureZ { get; set; }

        [DataMember]
        public DimensionalList<Pressure> bivarPressureZ { get; set; }

        [DataMember]
        public DimensionalList<CondPerLength> bivarConductivityZ { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public int UseFusion { get; set; }

        [DataMember]
        public Dimensional<SpecificHeat> MeltSpecificHeatSolid { get; set; }

        [DataMember]
        public Dimensional<SpecificHeat> MeltSpecificHeatLiquid { get; set; }

        [DataMember]
        public Dimensional<Temp> MeltTemp { get; set; }

        [DataMember]
        public Dimensional<EnergyPerMass> MeltFusion { get; set; }

        [DataMember]
        public ExpressionData MeltSpecificHeatSolidExp { get; set; }

        [DataMember]
        public ExpressionData MeltSpecificHeatLiquidExp { get; set; }

        [DataMember]
        public ExpressionData MeltTempExp { get; set; }

        [DataMember]
        public ExpressionData MeltFusionExp { get; set; }

        [DataMember]
        public int TrackSolidSolidFusion { get; set; }

        [DataMember]
        public Dimensional<SpecificHeat> Solid2FusionSpecificHeat { get; set; }

        [DataMember]
        public Dimensional<Temp> SolidSolidFusionTemp { get; set; }

        [DataMember]
        public Dimensional<EnergyPerMass> SolidSolidHeatOfFusion { get; set; }

        [DataMember]
        public ExpressionData Solid2FusionSpecificHeatExp { get; set; }

        [DataMember]
        public ExpressionData SolidSolidFusionTempExp { get; set; }

        [DataMember]
        public ExpressionData SolidSolidHeatOfFusionExp { get; set; }

        [DataMember]
        public int UseRecede { get; set; }

        [DataMember]
        public int RecedeAccretionModeling { get; set; }

        [DataMember]
        public int RecedeThrough { get; set; }

        [DataMember]
        public Dimensional<Temp> RecedeTemp { get; set; }

        [DataMember]
        public ExpressionData RecedeTempExp { get; set; }

        [DataMember]
        public Dimensional<EnergyPerMass> HeatOfRecede { get; set; }

        [DataMember]
        public ExpressionData HeatOfRecedeExp { get; set; }

        [DataMember]
        public double RecedeSF { get; set; }

        [DataMember]
        public double RecedeM1 { get; set; }

        [DataMember]
        public double RecedeM2 { get; set; }

        [DataMember]
        public double RecedeM3 { get; set; }

        [DataMember]
        public double RecedeM4 { get; set; }

        [DataMember]
        public double RecedeE1 { get; set; }

        [DataMember]
        public double RecedeE2 { get; set; }

        [DataMember]
        public double RecedeE3 { get; set; }

        [DataMember]
        public double RecedeE4 { get; set; }

        [DataMember]
        public double RecedeQ1 { get; set; }

        [DataMember]
        public double RecedeQ2 { get; set; }

        [DataMember]
        public double RecedeQ3 { get; set; }

        [DataMember]
        public ExpressionData RecedeSFExp { get; set; }

        [DataMember]
        public ExpressionData RecedeM1Exp { get; set; }

        [DataMember]
        public ExpressionData RecedeM2Exp { get; set; }

        [DataMember]
        public ExpressionData RecedeM3Exp { get; set; }

        [DataMember]
        public ExpressionData RecedeM4Exp { get; set; }

        [DataMember]
        public ExpressionData RecedeE1Exp { get; set; }

        [DataMember]
        public ExpressionData RecedeE2Exp { get; set; }

        [DataMember]
        public ExpressionData RecedeE3Exp { get; set; }

        [DataMember]
        public ExpressionData RecedeE4Exp { get; set; }

        [DataMember]
        public ExpressionData RecedeQ1Exp { get; set; }

        [DataMember]
        public ExpressionData RecedeQ2Exp { get; set; }

        [DataMember]
        public ExpressionData RecedeQ3Exp { get; set; }

        [DataMember]
        public int UseRecedeQRate { get; set; }

        [DataMember]
        public int UseRecedeRate1 { get; set; }

        [DataMember]
        public int UseRecedeRate2 { get; set; }

        [DataMember]
        public int UseRecedeRate3 { get; set; }

        [DataMember]
        public UnitsData RecedeVelocityUnits { get; set; }

        [DataMember]
        public UnitsData RecedeFluxUnits { get; set; }

        [DataMember]
        public double DensityMult { get; set; }

        [DataMember]
        public double KuMult { get; set; }

        [DataMember]
        public double KvMult { get; set; }

        [DataMember]
        public double KwMult { get; set; }

        [DataMember]
        public ExpressionData DensityMultExp { get; set; }

        [DataMember]
        public ExpressionData KuMultExp { get; set; }

        [DataMember]
        public ExpressionData KvMultExp { get; set; }

        [DataMember]
        public ExpressionData KwMultExp { get; set; }

        [DataMember]
        public ThermoPropType type { get; set; }

        [DataMember]
        public AggregateData aggregate { get; set; }

        [DataMember]
        public Matrix3d Kx { get; set; }

        [DataMember]
        public Matrix3d Ky { get; set; }

        [DataMember]
        public Matrix3d Kz { get; set; }
        #endregion

        #region CTOR
        public ThermoPropsData()
        {
            this._n = "UNDEFINED";

            this.Color = 1;
            Units.SaveWorkingUnitsAndSetToSI();
            this.Conductivity = 1.0;
            this.ConductivityY = 1.0;
            this.ConductivityZ = 1.0;
            this.Density = 1.0;
            this.SpecificHeat = 1.0;
            Units.RestoreWorkingUnits();
            this.EffectiveEmissivity = 0;
            this.ConductivityExp = new ExpressionData();
            this.ConductivityYExp = new ExpressionData();
            this.ConductivityZExp = new ExpressionData();
            this.DensityExp = new ExpressionData();
            this.SpecificHeatExp = new ExpressionData();
            this.EffectiveEmissivityExp = new ExpressionData();
            this.AttenuationCoefficient = 0;
            this.AttenuationCoefficientExp = new ExpressionData();
            this.Anisotropic = 0;
            this.VarConductivity = 0;
            this.VarConductivityY = 0;
            this.VarConductivityZ = 0;
            this.VarSpecificHeat = 0;
            this.VarCondTempPres = 0;
            this.VarCondTempPresY = 0;
            this.VarCondTempPresZ = 0;
            this.ConductivityTemp = new List<double>();
            this.ConductivityValue = new List<double>();
            this.ConductivityYTemp = new List<double>();
            this.ConductivityYValue = new List<double>();
            this.ConductivityZTemp = new List<double>();
            this.ConductivityZValue = new List<double>();
            this.SpecificHeatTemp = new List<double>();
            this.SpecificHeatValue = new List<double>();
            this.bivarTemperature = new List<double>();
            this.bivarPressure = new List<double>();
            this.bivarConductivity = new List<double>();
            this.bivarTemperatureY = new List<double>();
            this.bivarPressureY = new List<double>();
            this.bivarConductivityY = new List<double>();
            this.bivarTemperatureZ = new List<double>();
            this.bivarPressureZ = new List<double>();
            this.bivarConductivityZ = new List<double>();
            this.Comment = string.Empty;
            this.UseFusion = 0;
            this.MeltSpecificHeatSolid = 0;
            this.MeltSpecificHeatLiquid = 0;
            this.MeltTemp = 0;
            this.MeltFusion = 0;
            this.MeltSpecificHeatSolidExp = new ExpressionData();
            this.MeltSpecificHeatLiquidExp = new ExpressionData();
            this.MeltTempExp = new ExpressionData();
            this.MeltFusionExp = new ExpressionData();
            this.TrackSolidSolidFusion = 0;
            this.Solid2FusionSpecificHeat = 0;
            this.SolidSolidFusionTemp = 0;
            this.SolidSolidHeatOfFusion = 0;
            this.Solid2FusionSpecificHeatExp = new ExpressionData();
            this.SolidSolidFusionTempExp = new ExpressionData();
            this.SolidSolidHeatOfFusionExp = new ExpressionData();
            this.UseRecede = 0;
            this.RecedeAccretionModeling = 0;
            this.RecedeThrough = 0;
            this.RecedeTemp = 0;
            this.RecedeTempExp = new ExpressionData();
            this.HeatOfRecede = 0;
            this.HeatOfRecedeExp = new ExpressionData();
            this.RecedeSF = 0.01;
            this.RecedeM1 = 0;
            this.RecedeM2 = 0;
            this.RecedeM3 = 0;
            this.RecedeM4 = 0;
            this.RecedeE1 = 0;
            this.RecedeE2 = 0;
            this.RecedeE3 = 0;
            this.RecedeE4 = 0;
            this.RecedeQ1 = 0;
            this.RecedeQ2 = 0;
            this.RecedeQ3 = 0;
            this.RecedeSFExp = new ExpressionData();
            this.RecedeM1Exp = new ExpressionData();
            this.RecedeM2Exp = new ExpressionData();
            this.RecedeM3Exp = new ExpressionData();
            this.RecedeM4Exp = new ExpressionData();
            this.RecedeE1Exp = new ExpressionData();
            this.RecedeE2Exp = new ExpressionData();
            this.RecedeE3Exp = new ExpressionData();
            this.RecedeE4Exp = new ExpressionData();
            this.RecedeQ1Exp = new ExpressionData();
            this.RecedeQ2Exp = new ExpressionData();
            this.RecedeQ3Exp = new ExpressionData();
            this.UseRecedeQRate = 0;
            this.UseRecedeRate1 = 0;
            this.UseRecedeRate2 = 0;
            this.UseRecedeRate3 = 0;
            this.RecedeVelocityUnits = new UnitsData();
            this.RecedeFluxUnits = new UnitsData();
            this.DensityMult = 1.0;
            this.KuMult = 1.0;
            this.KvMult = 1.0;
            this.KwMult = 1.0;
            this.DensityMultExp = new ExpressionData();
            this.KuMultExp = new ExpressionData();
            this.KvMultExp = new ExpressionData();
            this.KwMultExp = new ExpressionData();
            this.type = ThermoPropType.BASIC;
            this.aggregate = new AggregateData();
            this.Kx = new Matrix3d();
            this.Ky = new Matrix3d();
            this.Kz = new Matrix3d();
            this.Kx.SetToIdentity(false);
            this.Kx.entry[1][1] = 0.0;
            this.Kx.entry[2][2] = 0.0;
            this.Ky.SetToIdentity(false);
            this.Ky.entry[0][0] = 0.0;
            this.Ky.entry[2][2] = 0.0;
            this.Kz.SetToIdentity(false);
            this.Kz.entry[0][0] = 0.0;
            this.Kz.entry[1][1] = 0.0;
        }
        #endregion

        public void CheckData()
        {
            Internal.Utility.DataChecker.CheckDoubletArrays(ConductivityTemp, ConductivityValue, "ConductivityTemp", "ConductivityValue");
            Internal.Utility.DataChecker.CheckDoubletArrays(ConductivityYTemp, ConductivityYValue, "ConductivityYTemp", "ConductivityYValue");
            Internal.Utility.DataChecker.CheckDoubletArrays(ConductivityZTemp, ConductivityZValue, "ConductivityZTemp", "ConductivityZValue");
            Internal.Utility.DataChecker.CheckDoubletArrays(SpecificHeatTemp, SpecificHeatValue, "SpecificHeatTemp", "SpecificHeatValue");
            Internal.Utility.DataChecker.CheckBivarArrays(bivarTemperature, bivarPressure, bivarConductivity, "bivarTemperature", "bivarPressure", "bivarConductivity");
            Internal.Utility.DataChecker.CheckBivarArrays(bivarTemperatureY, bivarPressureY, bivarConductivityY, "bivarTemperatureY", "bivarPressureY", "bivarConductivityY");
            Internal.Utility.DataChecker.CheckBivarArrays(bivarTemperatureZ, bivarPressureZ, bivarConductivityZ, "bivarTemperatureZ", "bivarPressureZ", "bivarConductivityZ");
        }

        #region ITdDerived Members

        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Gui\ThermoProps.h"; } }
        string ITdDerived.TdClassName { get { return null; } }

        #endregion

        protected override void ProxyRename(string from, string to)
        {
            ThermalDesktop.CheckStatus(TdProxy.RenameThermoProps(@from, to));
        }

        public override void Update()
        {
            throw new OpenTDException("Method not implemented.");
        }

        public override void UpdateFromTD()
        {
            throw new OpenTDException("Method not implemented.");
        }

        public override void CreateIn(ThermalDesktop td)
        {
            throw new OpenTDException("Method not implemented.");
        }
    }
}
