/*
 * Adapts five caller-supplied delegates into an IUDFAReader, so user-array lookups can go to any
 * set of functions without a new reader class. Each interface method forwards its arguments
 * unchanged to the matching delegate and returns that delegate's result.
 */
using SFCSRReader;
using System.Collections.Generic;

namespace OpenTDv63.Results.Dataset
{
    public class FunctionalUDFAReader : IUDFAReader
    {
            /// <summary>
            /// Nothing is checked here. A null delegate is accepted and only fails with a
            /// NullReferenceException when its method is first called.
            /// </summary>
            public FunctionalUDFAReader(
        System.Func<long, List<string>, List<long>, List<long>, List<string>, List<long>, List<long>, List<string>, List<long>, List<long>, List<long>, List<string>, List<long>, List<long>, bool> getUserArrayNames,
        System.Func<long, string, double[]> getRealUserArray,
        System.Func<long, string, long[]> getIntUserArray, 
        System.Func<long, string, string[]> getCharUserArray,
        System.Func<long, string, bool[]> getLogicalUserArray)
        {
            UserArrayNamesGetter = getUserArrayNames;
            RealUserArrayGetter = getRealUserArray;
            IntUserArrayGetter = getIntUserArray;
            CharUserArrayGetter = getCharUserArray;
            LogicalUserArrayGetter = getLogicalUserArray;
        }

        /// <summary>
        /// The thirteen lists reach the delegate in this order: names, sizes and types for real
        /// arrays, then for integer arrays, then for character arrays with an extra string-length
        /// list after the types, then for logical arrays. The lists are references, so anything the
        /// delegate adds to them is visible to the caller. The delegate's bool is returned as is.
        /// </summary>
        public bool GetUserArrayNames(long recordNum, List<string> realNames, List<long> realSizes, List<long> realTypes, List<string> intNames, List<long> intSizes, List<long> intTypes, List<string> charNames, List<long> charSizes, List<long> charTypes, List<long> charStrLen, List<string> logicalNames, List<long> logicalSizes, List<long> logicalTypes)
        {
            return UserArrayNamesGetter(recordNum, realNames, realSizes, realTypes, intNames,intSizes, intTypes, charNames, charSizes, charTypes, charStrLen, logicalNames, logicalSizes, logicalTypes);
        }

        public double[] GetRealUserArray(long recordNum, string name)
        {
            return RealUserArrayGetter(recordNum, name);
        }

        public long[] GetIntegerUserArray(long recordNum, string name)
        {
            return IntUserArrayGetter(recordNum, name);
        }

        public string[] GetCharUserArray(long recordNum, string name)
        {
            return CharUserArrayGetter(recordNum, name);
        }

        public bool[] GetLogicalUserArray(long recordNum, string name)
        {
            return LogicalUserArrayGetter(recordNum, name);
        }

        /// <summary>
        /// These are get-only auto-properties, so each delegate can be set only in the constructor.
        /// </summary>
        System.Func<long, List<string>, List<long>, List<long>, List<string>, List<long>, List<long>, List<string>, List<long>, List<long>, List<long>, List<string>, List<long>, List<long>, bool> UserArrayNamesGetter { get; }
        System.Func<long, string, double[]> RealUserArrayGetter { get; }
        System.Func<long, string, long[]> IntUserArrayGetter { get; }
        System.Func<long, string, string[]> CharUserArrayGetter { get; }
        System.Func<long, string, bool[]> LogicalUserArrayGetter { get; }
    }

}
