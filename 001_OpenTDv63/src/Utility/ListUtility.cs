using System;
using System.Collections.Generic;
using System.Linq;


namespace OpenTDv63.Utility
{
    public static class ListUtility
    {
        /// <summary>
        /// Two null lists are equal, one null list is unequal. Otherwise elements are compared in
        /// order using default equality.
        /// </summary>
        public static bool SequencesEqual<T>(this List<T> x, List<T> y)
        {
            // if one is null but not both.
            if (x == null ^ y == null)
            {
                return false;
            }

            // both are null
            if (x == null && y == null)
            {
                return true;
            }

            return x.SequenceEqual(y);
        }
    }
}
