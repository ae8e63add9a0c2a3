/*
 * Holds the shared data of a logic object (handle, comment, submodel, enable expression and group
 * name) for data-contract serialization. It works out a LogicType from the object's runtime class,
 * and it builds a display label from that type and the non-blank text fields. Update, UpdateFromTD
 * and CreateIn throw here, so a class built on this one must override whichever of them it calls.
 */
using System;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract]
    public class LogicObject : OpenTDObject, ITdDerived
    {
        /// <summary>
        /// The explicit numbers fix each member's integer value. MAXLOGICTYPE is also the fallback
        /// that Type returns when no class test matches.
        /// </summary>
        public enum LogicType
        {
            TRANSLATECODE = -1,
            ARRAY_INTERP = 0,
            BIVAR_INTERP = 1,
            PID = 2, 
            USERCODE = 3, 
            DIFFEQ = 4,
            DIFFEQANGULAR = 5,
            DIFFEQRPM = 6,
            COMPAREDL = 7,
            USER_ARRAY = 8,
            SUBCOMPLQ = 9,
            FORTRANARRAY = 10, 
            MAXLOGICTYPE = 11
        }

        double ITdDerived.TdVersion { get { return 5; } }

        string ITdDerived.TdSourcePathname { get { return @"src\FloCAD\RcLogic.cpp"; } }

        string ITdDerived.TdClassName { get { return null; } }

        [DataMember] public string Handle { get; set; }
        [DataMember] public string Comment { get; set; }
        [DataMember] public SubmodelNameData Submodel { get; set; }
        [DataMember] public ExpressionData EnabledExp { get; set; }
        [DataMember] public string GroupName { get; set; }
        /// <summary>
        /// Not a DataMember, so it is never serialized and is recomputed from the class on every
        /// read.
        /// </summary>
        public LogicType Type
        {
            // The tests run in order and the first match wins, so a subclass inherits its base's
            // answer. For example, a UserArray is an RcLogicUserArrayData and gives USER_ARRAY,
            // and a UserCode gives USERCODE. Any class that matches none of the tests gives
            // MAXLOGICTYPE.
            get
            {
                if (this is RcArrayInterpolationData)
                    return LogicType.ARRAY_INTERP;
                if (this is RcPIDData)
                    return LogicType.PID;

                //Implicit classes should be after explicits above
                if (this is RcLogicUDFACollectionData)
                    return LogicType.FORTRANARRAY;
                if (this is RcLogicUserArrayData)
                    return LogicType.USER_ARRAY;
                if (this is RcLogicUserCodeData)
                    return LogicType.USERCODE;

                return LogicType.MAXLOGICTYPE;
            }
        }


        /// <summary>
        /// Every text field starts empty and every object field starts as a new instance, so
        /// ToString and the checks never see null on a new object.
        /// </summary>
        public LogicObject()
        {
            Handle = String.Empty;
            Comment = String.Empty;
            Submodel = new SubmodelNameData();
            EnabledExp = new ExpressionData();
            GroupName = String.Empty;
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
    
        /// <summary>
        /// Empty or whitespace parts are skipped. For example, USER_ARRAY with GroupName "G",
        /// Submodel "MAIN" and a blank Comment gives "USER_ARRAY - G - MAIN".
        /// </summary>
        public override string ToString()
        {
            string baseName = this.Type == LogicType.FORTRANARRAY ? "UDFACollection" : this.Type.ToString();

            if (!string.IsNullOrWhiteSpace(GroupName))
                baseName += " - " + GroupName;
            // The Submodel is passed where a string is expected, so this relies on
            // SubmodelNameData converting to a string.
            if (!string.IsNullOrWhiteSpace(Submodel))
                baseName += " - " + Submodel;
            if (!string.IsNullOrWhiteSpace(Comment))
                baseName += " - " + Comment;
            return baseName;
        }
    }
}
