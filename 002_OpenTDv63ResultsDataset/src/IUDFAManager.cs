namespace OpenTDv63.Results.Dataset
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This interface provides necessary access to dynamically discover arrays that exist on a record.
    /// </summary>
    public interface IUDFAManager
    {
        /// <summary>
        /// Gets the udca descriptors.
        /// </summary>
        List<UDFADescriptor> Descriptors { get; }

        /// <summary>
        /// Gets the udca descriptor by a particular name
        /// </summary>
        /// <param name="name">A udca definition's name</param>
        UDFADescriptor GetDescriptor(string name);

        /// <summary>
        /// Gets udca descriptors that are defined within a record.
        /// </summary>
        /// <param name="recordNum">Record to query the udca definitions from</param>
        List<UDFADescriptor> GetDescriptorsAtRecord(long recordNum);

        /// <summary>
        /// Gets a udca in a record as a double[]
        /// </summary>
        /// <param name="subtype">The name of the data subtype</param>
        /// <param name="recordNum">The record number</param>
        double[] GetAsDoubles(DataSubtype subtype, long recordNum);

        /// <summary>
        /// Gets character data
        /// </summary>
        /// <param name="dataItems">List of data items to get</param>
        List<List<string>> GetCharUdcaData(DataItemIdentifierCollection dataItems);

        /// <summary>
        /// Gets the character strings
        /// </summary>
        /// <param name="name">The name of the variable</param>
        /// <param name="recordNum">The record number to get the data from</param>
        List<string> GetCharacterData(string name, long recordNum);
    }
}
