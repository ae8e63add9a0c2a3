/*
 * Holds one bay's settings as a serializable data record. These are the connections for its
 * volumes, subtracted volumes and surfaces, a set of multipliers each paired with an
 * ExpressionData, and the naming and handle fields for its ERN entities. A bay has no create or
 * update path of its own. It lives in Compartment.Bays, and Compartment.CreateIn reads only each
 * bay's Volumes and Surfaces. Every other field reaches the model as part of the whole compartment
 * that Compartment.Update sends.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using OpenTDv63.Utility;

namespace OpenTDv63.FloCAD
{
    [DataContract]
    public class Bay : ITdDerived
    {
        /// <summary>
        /// Starts every list empty and every multiplier at 1.0, so a new bay scales nothing until a
        /// value is set; SplashHeight alone starts at 0.0. Each Exp property gets a fresh
        /// ExpressionData, so none of them is null when the bay is serialized or sent.
        /// </summary>
        public Bay()
        {
            Volumes = new List<Connection>();
            SubtractedVolumes = new List<Connection>();
            Surfaces = new List<Connection>();
            PackingFactor = 1.0;
            PackingFactorExp = new ExpressionData();
            HeatMult = 1.0;
            HeatMultExp = new ExpressionData();
            CoolMult = 1.0;
            CoolMultExp = new ExpressionData();
            VapAugMult = 1.0;
            VapAugMultExp = new ExpressionData();
            VapDegMult = 1.0;
            VapDegMultExp = new ExpressionData();
            LiqAugMult = 1.0;
            LiqAugMultExp = new ExpressionData();
            LiqDegMult = 1.0;
            LiqDegMultExp = new ExpressionData();
            AstMult = 1.0;
            AstMultExp = new ExpressionData();
            OverallMult = 1.0;
            OverallMultExp = new ExpressionData();
            SplashHeight = 0.0;
            SplashHeightExp = new ExpressionData();
            RegisterDesignator = string.Empty;
            doERN = true;
            autoNameERN = true;
            // Both user-specified ERN names default to submodel "ERN" with id 1, and doERN and
            // autoNameERN both start true.
            userSpecifiedERNSubmodel = "ERN";
            userSpecifiedERNId = 1;
            userSpecifiedERNCondSubmodel = "ERN";
            userSpecifiedERNCondId = 1;
            // The handles start as empty strings rather than null, so the ERNHandle getters return
            // an empty string for a bay whose handles were never filled in.
            _ERNHandle = string.Empty;
            _ERNConductorHandle = string.Empty;
            _ERNTieHandle = string.Empty;
        }

        /// <summary>
        /// Reports a fixed version number and source path through ITdDerived; TdClassName is null
        /// for this type.
        /// </summary>
        double ITdDerived.TdVersion { get { return 7; } }
        string ITdDerived.TdSourcePathname { get { return "src\\FloCAD\\RcBay.cpp"; } }
        string ITdDerived.TdClassName { get { return null; } }

        // Properties/Fields:
        [DataMember]
        public List<Connection> Volumes { get; set; }
        [DataMember]
        public List<Connection> SubtractedVolumes { get; set; }
        [DataMember]
        public List<Connection> Surfaces { get; set; }
        [DataMember]
        public double PackingFactor { get; set; }
        [DataMember]
        public ExpressionData PackingFactorExp { get; set; }
        [DataMember]
        public double HeatMult { get; set; }
        [DataMember]
        public ExpressionData HeatMultExp { get; set; }
        [DataMember]
        public double CoolMult { get; set; }
        [DataMember]
        public ExpressionData CoolMultExp { get; set; }
        [DataMember]
        public double VapAugMult { get; set; }
        [DataMember]
        public ExpressionData VapAugMultExp { get; set; }
        [DataMember]
        public double VapDegMult { get; set; }
        [DataMember]
        public ExpressionData VapDegMultExp { get; set; }
        [DataMember]
        public double LiqAugMult { get; set; }
        [DataMember]
        public ExpressionData LiqAugMultExp { get; set; }
        [DataMember]
        public double LiqDegMult { get; set; }
        [DataMember]
        public ExpressionData LiqDegMultExp { get; set; }
        [DataMember]
        public double AstMult { get; set; }
        [DataMember]
        public ExpressionData AstMultExp { get; set; }
        [DataMember]
        public double OverallMult { get; set; }
        [DataMember]
        public ExpressionData OverallMultExp { get; set; }
        [DataMember]
        public double SplashHeight { get; set; }
        [DataMember]
        public ExpressionData SplashHeightExp { get; set; }
        [DataMember]
        public string RegisterDesignator { get; set; }
        [DataMember]
        public bool doERN { get; set; }
        [DataMember]
        public bool autoNameERN { get; set; }
        [DataMember]
        public string userSpecifiedERNSubmodel { get; set; }
        [DataMember]
        public int userSpecifiedERNId { get; set; }
        [DataMember]
        public string userSpecifiedERNCondSubmodel { get; set; }
        [DataMember]
        public int userSpecifiedERNCondId { get; set; }
        /// <summary>
        /// Read-only views of the underscore properties below; their values can change only through
        /// those public underscore setters, for instance during deserialization.
        /// </summary>
        public string ERNHandle { get { return _ERNHandle; } }
        public string ERNConductorHandle { get { return _ERNConductorHandle; } }
        public string ERNTieHandle { get { return _ERNTieHandle; } }

        /// <summary>
        /// The get-only ERNHandle properties carry no DataMember, so these settable copies are what
        /// gets serialized and restored.
        /// </summary>
        [DataMember]
        public string _ERNHandle { get; set; }
        [DataMember]
        public string _ERNConductorHandle { get; set; }
        [DataMember]
        public string _ERNTieHandle { get; set; }
    }
}
