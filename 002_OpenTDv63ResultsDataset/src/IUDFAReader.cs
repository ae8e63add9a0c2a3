namespace OpenTDv63.Results.Dataset
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// This reads user arrays for one record. The array kinds are real, integer, character and
    /// logical.
    /// </summary>
    public interface IUDFAReader
    {
        /// <summary>
        /// The names, sizes and types come back through the caller-supplied lists, which are filled
        /// per array kind. The bool is the only direct result. Character arrays also report their
        /// string lengths.
        /// </summary>
        bool GetUserArrayNames(long recordNum,
            List<string> realNames, List<long> realSizes, List<long> realTypes,
            List<string> intNames, List<long> intSizes, List<long> intTypes,
            List<string> charNames, List<long> charSizes, List<long> charTypes, List<long> charStrLen,
            List<string> logicalNames, List<long> logicalSizes, List<long> logicalTypes);

        /// <summary>
        /// Gets the real user array.
        /// </summary>
        double[] GetRealUserArray(long recordNum, string name);

        /// <summary>
        /// Gets the integer user array.
        /// </summary>
        Int64[] GetIntegerUserArray(long recordNum, string name);

        /// <summary>
        /// Gets the char user array.
        /// </summary>
        string[] GetCharUserArray(long recordNum, string name);

        /// <summary>
        /// Gets the logical user array.
        /// </summary>
        bool[] GetLogicalUserArray(long recordNum, string name);
    }
}
