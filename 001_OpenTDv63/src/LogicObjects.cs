/*
 * Sorts the logic objects of a Thermal Desktop instance into five typed lists: array
 * interpolations, PIDs, Fortran array collections, user arrays and user codes. The constructors
 * and UpdateFromTD share the TD property as their source. Without a connected instance, the lists
 * stay empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract]
    public class LogicObjects
    {
        public LogicObjects()
        {
            Initialize();
        }

        /// <summary>
        /// With a null or unconnected instance, the lists start empty and no exception is thrown.
        /// Only an explicit call to UpdateFromTD throws in that case.
        /// </summary>
        public LogicObjects(ThermalDesktop tdInstance, bool searchXREFS = false)
        {
            TD = tdInstance;
            if (TD != null && TD.IsConnected())
                UpdateFromTD(searchXREFS);
            else
                Initialize();
        }

        private void Initialize()
        {
            ArrayInterpolations = new List<ArrayInterpolation>();
            PIDs = new List<PID>();
            FortranArrays = new List<UDFACollection>();
            UserArrays = new List<UserArray>();
            UserCodes = new List<UserCode>();
        }

        public void UpdateFromTD(bool searchXREFs = false)
        {
            // The lists are reset before the connection checks. A failed update therefore leaves
            // empty lists rather than stale ones, and repeated calls do not duplicate entries.
            Initialize();
            if (TD == null)
                throw new OpenTDException("Can't update logic objects from TD. TD is null.");
            if (TD.IsConnected() == false)
                throw new OpenTDException("Can't update logic objects from TD. TD is not connected to a TD instance.");

            foreach(LogicObject lo in TD.GetLogicObjects(searchXREFs))
            {
                // The first matching type check wins. An object of any other LogicObject type is
                // skipped and not stored in any list.
                if (lo is ArrayInterpolation)
                    ArrayInterpolations.Add((ArrayInterpolation)lo);
                else if (lo is PID)
                    PIDs.Add((PID)lo);
                else if (lo is UDFACollection)
                    FortranArrays.Add((UDFACollection)lo);
                else if (lo is UserArray)
                    UserArrays.Add((UserArray)lo);
                else if (lo is UserCode)
                    UserCodes.Add((UserCode)lo);
            }
        }

        [DataMember]
        public List<ArrayInterpolation> ArrayInterpolations { get; set; }
        [DataMember]
        public List<PID> PIDs { get; set; }
        [DataMember]
        public List<UDFACollection> FortranArrays { get; set; }
        [DataMember]
        public List<UserArray> UserArrays { get; set; }
        [DataMember]
        public List<UserCode> UserCodes { get; set; }

        /// <summary>
        /// This property has no DataMember attribute, so the Thermal Desktop reference is left out
        /// when the data contract is serialized.
        /// </summary>
        public ThermalDesktop TD { get; set; }
    }
}
