using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;
using OpenTDv63.Internal;
using OpenTDv63.Internal.Communication;
using OpenTDv63.Utility;

#pragma warning disable CS1591

namespace OpenTDv63
{
    /// <summary>
    /// Contains PID thermal network edge data for serialization. For use with <see cref="CustomSerializer">CustomSerializer</see>.
    /// </summary>
    /// <example>
    /// Assuming you've already deserialized your model from <see cref="CustomSerializer">CustomSerializer</see>:
    /// <code>
    /// var pids = GetCustomData&lt;List&lt;RcPIDData&gt;&gt;(myModel);
    /// </code>
    /// </example>
    /// <threadsafety instance="true"/>
    /// <seealso cref="CustomSerializer"/>
    [DataContract]
    [KnownType(typeof(OpenTDv63.PID))]
    public class RcPIDData : LogicObject, ITdDerived
    {
        /// <value>
        /// The InputSymbol of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public string InputSymbol { get; set; } = string.Empty;

        /// <value>
        /// The InputYSymbol of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public string InputYSymbol { get; set; } = string.Empty;

        /// <value>
        /// The OutputSymbol of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public string OutputSymbol { get; set; } = string.Empty;

        /// <value>
        /// The User of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public string User { get; set; } = string.Empty;

        /// <value>
        /// The UserY of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public string UserY { get; set; } = string.Empty;

        /// <value>
        /// The XUnits of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public UnitsData.UnitsType XUnits { get; set; } = UnitsData.UnitsType.DIMENSIONLESS;

        /// <value>
        /// The YUnits of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public UnitsData.UnitsType YUnits { get; set; } = UnitsData.UnitsType.DIMENSIONLESS;

        /// <value>
        /// The DataUnits of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public UnitsData.UnitsType DataUnits { get; set; } = UnitsData.UnitsType.DIMENSIONLESS;

        /// <value>
        /// The GPExpression of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public ExpressionData GPExpression { get; set; } = new ExpressionData();

        /// <value>
        /// The GIExpression of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public ExpressionData GIExpression { get; set; } = new ExpressionData();

        /// <value>
        /// The GDExpression of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public ExpressionData GDExpression { get; set; } = new ExpressionData();

        /// <value>
        /// The DTExpression of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public ExpressionData DTExpression { get; set; } = new ExpressionData();

        /// <value>
        /// The DTSSExpression of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public ExpressionData DTSSExpression { get; set; } = new ExpressionData();

        /// <summary>
        /// The InputType2
        /// </summary>
        public enum InputType2
        {
            REGISTER2,
            USER2
        }

        /// <value>
        /// The InputType of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public InputType2 InputType { get; set; }

        /// <value>
        /// The InputYType of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public InputType2 InputYType { get; set; }

        /// <value>
        /// The SteadyState of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public bool SteadyState { get; set; } = true;

        /// <value>
        /// The Transient of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public bool Transient { get; set; } = true;

        /// <value>
        /// The RoutineType of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public int RoutineType { get; set; }

        /// <value>
        /// The GP of the RcPIDData or PID node
        /// </value>
        public double GP
        {
            get 
            {
                // GP is stored in SI and converted with the working units, DataUnits and XUnits
                // current at the moment of each get or set. Set the unit types before GP, or the
                // stored SI value will be scaled by the wrong factor.
                return GP_SI * GPUnitsFromSIConversion(); 
            }
            set 
            {
                GP_SI = value / GPUnitsFromSIConversion(); 
            }
        }
        
        /// <summary>
        /// Only the SI copy is serialized, so the value sent is independent of the caller's working
        /// units.
        /// </summary>
        [DataMember]
        private double GP_SI { get; set; }

        /// <value>
        /// The GI of the RcPIDData or PID node
        /// </value>
        public double GI
        {
            get 
            {
                return GI_SI * GIUnitsFromSIConversion(); 
            }
            set 
            {
                GI_SI = value / GIUnitsFromSIConversion(); 
            }
        }
        
        [DataMember]
        private double GI_SI { get; set; }

        /// <value>
        /// The GD of the RcPIDData or PID node
        /// </value>
        public double GD
        {
            get 
            {
                return GD_SI * GDUnitsFromSIConversion(); 
            }
            set 
            {
                GD_SI = value / GDUnitsFromSIConversion(); 
            }
        }
        
        [DataMember]
        private double GD_SI { get; set; }

        /// <value>
        /// The DT of the RcPIDData or PID node
        /// </value>
        public double DT
        {
            // DT and DTSS are kept in SI seconds and converted as TIME both ways.
            get { return Units.Convert(UnitsData.UnitsType.TIME, Units.SI, DT_SI, Units.WorkingUnits); }
            set { DT_SI = Units.Convert(UnitsData.UnitsType.TIME, Units.WorkingUnits, value, Units.SI); }
        }
        
        [DataMember]
        private double DT_SI { get; set; }

        /// <value>
        /// The DTSS of the RcPIDData or PID node
        /// </value>
        public double DTSS
        {
            get { return Units.Convert(UnitsData.UnitsType.TIME, Units.SI, DTSS_SI, Units.WorkingUnits); }
            set { DTSS_SI = Units.Convert(UnitsData.UnitsType.TIME, Units.WorkingUnits, value, Units.SI); }
        }
        
        [DataMember]
        private double DTSS_SI { get; set; }

        /// <value>
        /// The Discrete of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public bool Discrete { get; set; }

        /// <value>
        /// The Windup of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public bool Windup { get; set; }

        /// <value>
        /// The CVLimit of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public bool CVLimit { get; set; }

        /// <value>
        /// The CVMin of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public double CVMin { get; set; } = -1E30;

        /// <value>
        /// The CVMinExpression of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public ExpressionData CVMinExpression { get; set; } = new ExpressionData();

        /// <value>
        /// The CVMax of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public double CVMax { get; set; } = 1E30;

        /// <value>
        /// The CVMaxExpression of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public ExpressionData CVMaxExpression { get; set; } = new ExpressionData();

        /// <value>
        /// The PIDInt of the RcPIDData or PID node
        /// </value>
        [DataMember]
        public int PIDInt { get; set; }

        /// <summary>
        /// The RcPIDData ITdDerived.TdVersion
        /// </summary>
        double ITdDerived.TdVersion { get { return 6; } }

        /// <summary>
        /// The RcPIDData ITdDerived.TdSourcePathname
        /// </summary>
        string ITdDerived.TdSourcePathname { get { return @"src\FloCAD\RcPID.cpp"; } }

        /// <summary>
        /// GPUnitsFromSIConversion
        /// </summary>
        /// <returns>a number</returns>
        private double GPUnitsFromSIConversion()
        {
            // Factor from SI to working units for a gain in DataUnits per XUnits. If DataUnits
            // converts by 1.8 and XUnits by 1.0, the factor is 1.8, so setting GP = 3.6 stores
            // GP_SI = 2.0.
            return Units.Convert(DataUnits, Units.SI, 1.0, Units.WorkingUnits)
                / Units.Convert(XUnits, Units.SI, 1.0, Units.WorkingUnits);
        }

        /// <summary>
        /// GIUnitsFromSIConversion
        /// </summary>
        /// <returns>a number</returns>
        private double GIUnitsFromSIConversion()
        {
            // Dividing by the time factor gives an integral gain, which is per unit time.
            return GPUnitsFromSIConversion()
                / Units.Convert(UnitsData.UnitsType.TIME, Units.SI, 1.0, Units.WorkingUnits);
        }

        /// <summary>
        /// GDUnitsFromSIConversion
        /// </summary>
        /// <returns>a number</returns>
        private double GDUnitsFromSIConversion()
        {
            // Multiplying by the time factor gives a derivative gain, which is times unit time.
            return GPUnitsFromSIConversion()
                * Units.Convert(UnitsData.UnitsType.TIME, Units.SI, 1.0, Units.WorkingUnits);
        }
    }
}
