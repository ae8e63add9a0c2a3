/*
 * SubmodelNameData wraps a submodel name that is always stored in upper case, so comparisons
 * ignore the case it was given in. Implicit conversions let a plain string stand in for the type
 * and turn back into one.
 */
using System;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    public class SubmodelNameData
    {
        private string _name;

        public SubmodelNameData()
            : this("MAIN")
        {
        }

        public SubmodelNameData(string name)
        {
            Name = name;
        }

        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value.ToUpper();
            }
        }

        public void Check()
        {
            if (_name == string.Empty)
                throw new OpenTDException("Submodel name is empty.");
        }

        public static implicit operator SubmodelNameData(string submodelName)
        {
            return new SubmodelNameData(submodelName);
        }

        public static implicit operator string(SubmodelNameData s)
        {
            return s.ToString();
        }

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            SubmodelNameData other = obj as SubmodelNameData;
            if ((object)other == null)
                return false;

            return Name.Equals(other.Name);
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        public static bool operator ==(SubmodelNameData first, SubmodelNameData second)
        {
            if ((object)first == null)
                return (object)second == null;

            return first.Equals(second);
        }

        public static bool operator !=(SubmodelNameData first, SubmodelNameData second)
        {
            return !(first == second);
        }
    }
}
