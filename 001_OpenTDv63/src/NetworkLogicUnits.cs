/*
 * Holds the unit-consistency settings of a network logic object as a serializable data contract.
 * The constructor starts with the UID unit system, every other choice at NOT_SET, an empty
 * comment, a new UnitsData and a seven-entry flag list. The seven Check properties read and write
 * that list by fixed index, so they share one store with CheckUnitsArray: setting CheckMass
 * changes element 4, and changing element 4 changes CheckMass. Code that replaces CheckUnitsArray
 * must give it at least seven entries, or the Check getters and setters throw
 * ArgumentOutOfRangeException.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63;

namespace OpenTDv63
{
    [DataContract]
    public class NetworkLogicUnits : ITdDerived
    {
        public NetworkLogicUnits()
        {
            SindaUidOrNonFlocad = NetworkLogicUnits.UnitSystemTypes.UID;
            SindaUidDependentValue = NetworkLogicUnits.SindaUidTypes.NOT_SET;
            PatmosAware = PatmosTypes.NOT_SET;
            AbzroAware = AbzroTypes.NOT_SET;
            // Copying a new bool[7] gives seven false entries, one per Check property, so every
            // unit check starts off.
            CheckUnitsArray = new List<bool>(new bool[7]);
            NonFlocadUnitsValues = new UnitsData();
            Comment = string.Empty;
        }

        #region ITdDerived Members

        /// <summary>
        /// Reports version 1 through ITdDerived; as explicit interface members, these three are
        /// reachable only through an ITdDerived reference.
        /// </summary>
        double ITdDerived.TdVersion
        {
            get { return 1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\FloCAD\TranslateCodeUnits.cpp"; }
        }

        string ITdDerived.TdClassName
        {
            get { return null; }
        }

        #endregion

        public enum UnitSystemTypes
        {
            UID,
            SPECIFIC_UNITS
        }

        public enum SindaUidTypes
        {
            NOT_SET,
            SI,
            ENG,
            DOES_NOT_MATTER
        }

        public enum PatmosTypes
        {
            NOT_SET,
            MUST_BE_ZERO,
            DOES_NOT_MATTER
        }

        public enum AbzroTypes
        {
            NOT_SET,
            MUST_BE_ZERO,
            DOES_NOT_MATTER
        }

        [DataMember]
        public UnitSystemTypes SindaUidOrNonFlocad { get; set; }

        [DataMember]
        public SindaUidTypes SindaUidDependentValue { get; set; }

        [DataMember]
        public PatmosTypes PatmosAware { get; set; }

        [DataMember]
        public AbzroTypes AbzroAware { get; set; }

        // The order of the items in the network logic UI:
        // Model Length, Temperature, Energy, Time, Mass, Pressure, Force
        [DataMember]
        public List<bool> CheckUnitsArray { get; set; }
        [DataMember]
        public UnitsData NonFlocadUnitsValues { get; set; }
        [DataMember]
        public string Comment { get; set; }

        /// <summary>
        /// Indices 0 to 6 follow the order listed above CheckUnitsArray; for example CheckPressure
        /// uses index 5 and CheckForce index 6.
        /// </summary>
        public bool CheckModelLength
        {
            get { return CheckUnitsArray[0]; }
            set { CheckUnitsArray[0] = value; }
        }

        public bool CheckTemp
        {
            get { return CheckUnitsArray[1]; }
            set { CheckUnitsArray[1] = value; }
        }

        public bool CheckEnergy
        {
            get { return CheckUnitsArray[2]; }
            set { CheckUnitsArray[2] = value; }
        }

        public bool CheckTime
        {
            get { return CheckUnitsArray[3]; }
            set { CheckUnitsArray[3] = value; }
        }

        public bool CheckMass
        {
            get { return CheckUnitsArray[4]; }
            set { CheckUnitsArray[4] = value; }
        }

        public bool CheckPressure
        {
            get { return CheckUnitsArray[5]; }
            set { CheckUnitsArray[5] = value; }
        }

        public bool CheckForce
        {
            get { return CheckUnitsArray[6]; }
            set { CheckUnitsArray[6] = value; }
        }
    }
}
