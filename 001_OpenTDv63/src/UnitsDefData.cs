/*
 * Stores a units definition as three lists, a bool list named numer and two int lists for
 * multi-unit units and types, and gives it value semantics. The copy constructor makes new lists,
 * Equals and == compare the three lists with SequencesEqual, and GetHashCode hashes their elements
 * in order.
 */
using OpenTDv63.Dimension;
using OpenTDv63.Utility;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract]
    public class UnitsDefData : ITdDerived, IEquatable<UnitsDefData>
    {
        public UnitsDefData()
        {
            numer = new List<bool>();
            multiUnitsUnits = new List<int>();
            multiUnitsTypes = new List<int>();
        }

        public UnitsDefData(UnitsDefData source)
        {
            // source and each of its lists must be non-null, since List<T>'s collection
            // constructor throws on null. The copy then shares no list with source.
            numer = new List<bool>(source.numer);
            multiUnitsUnits = new List<int>(source.multiUnitsUnits);
            multiUnitsTypes = new List<int>(source.multiUnitsTypes);
        }

        #region ITdDerived Members

        double ITdDerived.TdVersion { get { return -1; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Gui\UnitsDef.h"; } }
        string ITdDerived.TdClassName { get { return null; } }

        #endregion


        [DataMember]
        public List<bool> numer { get; set; }
        [DataMember]
        public List<int> multiUnitsUnits { get; set; }
        [DataMember]
        public List<int> multiUnitsTypes { get; set; }
        public bool  Equals(UnitsDefData x){
			// x == null uses the overloaded operator, which is true only for a null x and does not
			// call back into Equals.
			if(x==(UnitsDefData)null)
				return false;
			if(!(this.numer.SequencesEqual(x.numer)))
				return false;
			if(!(this.multiUnitsUnits.SequencesEqual(x.multiUnitsUnits)))
				return false;
			if(!(this.multiUnitsTypes.SequencesEqual(x.multiUnitsTypes)))
				return false;
			return true;
			}		
		public override bool Equals(object obj){
			if( obj == null )return false;
			if(!(obj is UnitsDefData))return false;
			UnitsDefData x = (UnitsDefData)obj;
			return this.Equals(x);
			}
		
		public static bool operator == (UnitsDefData x1, UnitsDefData x2){
		   if( ((object)x1)==null)return ((object)x2)==null;
		   return object.Equals(x1,x2);
		   }
		public static bool operator != (UnitsDefData x1 , UnitsDefData x2){
			return !object.Equals(x1,x2);
			}
		
		public override int GetHashCode(){
				int p=17;
				int seed = 29;
				return p*seed*(seed^SequenceHash(this.numer))*(seed^SequenceHash(this.multiUnitsUnits))*(seed^SequenceHash(this.multiUnitsTypes));
				}

        /// <summary>
        /// Order-sensitive: h = h * 31 + item hash, so ints [1, 2] give 33 and [2, 1] give 63; a
        /// null list hashes to 0.
        /// </summary>
        private static int SequenceHash<T>(List<T> list)
        {
            int h = 0;
            if (list != null)
                foreach (T item in list)
                    h = h * 31 + item.GetHashCode();
            return h;
        }
    }
}
