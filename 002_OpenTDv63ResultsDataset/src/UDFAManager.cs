using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// Finds the user arrays of a dataset's records and reads them through an IUDFAReader. Nothing
    /// is read until asked for, so a dataset may make its manager before it can be read.
    /// </summary>
    public class UDFAManager : IUDFAManager
    {
        private readonly Dataset dataset;
        private readonly IUDFAReader reader;

        public UDFAManager(Dataset dataset, IUDFAReader reader)
        {
            this.dataset = dataset;
            this.reader = reader;
        }

        /// <summary>
        /// The arrays of every record; an array found in several records is listed once.
        /// </summary>
        public List<UDFADescriptor> Descriptors
        {
            get
            {
                return dataset.GetRecordNumbers()
                    .SelectMany(recordNum => GetDescriptorsAtRecord(recordNum))
                    .GroupBy(d => d.Name)
                    .Select(g => g.First())
                    .ToList();
            }
        }

        /// <summary>
        /// Null when no record has an array of that name.
        /// </summary>
        public UDFADescriptor GetDescriptor(string name)
        {
            return Descriptors.FirstOrDefault(d => d.Name == name);
        }

        /// <summary>
        /// Empty when the reader finds no user arrays at the record.
        /// </summary>
        public List<UDFADescriptor> GetDescriptorsAtRecord(long recordNum)
        {
            var realNames = new List<string>(); var realSizes = new List<long>(); var realTypes = new List<long>();
            var intNames = new List<string>(); var intSizes = new List<long>(); var intTypes = new List<long>();
            var charNames = new List<string>(); var charSizes = new List<long>(); var charTypes = new List<long>(); var charStrLen = new List<long>();
            var logicalNames = new List<string>(); var logicalSizes = new List<long>(); var logicalTypes = new List<long>();

            var descriptors = new List<UDFADescriptor>();
            if (!reader.GetUserArrayNames(recordNum, realNames, realSizes, realTypes, intNames, intSizes, intTypes,
                charNames, charSizes, charTypes, charStrLen, logicalNames, logicalSizes, logicalTypes))
            {
                return descriptors;
            }

            AddDescriptors(descriptors, realNames, realSizes, realTypes, DataSubtype.ValueTypes.DOUBLE);
            AddDescriptors(descriptors, intNames, intSizes, intTypes, DataSubtype.ValueTypes.INTEGER);
            AddDescriptors(descriptors, charNames, charSizes, charTypes, DataSubtype.ValueTypes.STRING);
            AddDescriptors(descriptors, logicalNames, logicalSizes, logicalTypes, DataSubtype.ValueTypes.BOOL);
            return descriptors;
        }

        private static void AddDescriptors(List<UDFADescriptor> descriptors, List<string> names, List<long> sizes, List<long> types, DataSubtype.ValueTypes valueType)
        {
            for (int i = 0; i < names.Count; i++)
            {
                descriptors.Add(new UDFADescriptor(names[i], sizes[i], (UDFAType)types[i], valueType));
            }
        }

        /// <summary>
        /// Real, integer and logical arrays come back as doubles (a logical as 1 or 0). An array
        /// the record does not have gives an empty array; a character array throws.
        /// </summary>
        public double[] GetAsDoubles(DataSubtype subtype, long recordNum)
        {
            var descriptor = GetDescriptorsAtRecord(recordNum).FirstOrDefault(d => d.Name == subtype.SindaDesignator);
            if (descriptor == null)
            {
                return new double[0];
            }

            switch (descriptor.Subtype.ValueType)
            {
                case DataSubtype.ValueTypes.INTEGER:
                    return reader.GetIntegerUserArray(recordNum, descriptor.Name).Select(x => (double)x).ToArray();
                case DataSubtype.ValueTypes.BOOL:
                    return reader.GetLogicalUserArray(recordNum, descriptor.Name).Select(x => x ? 1.0 : 0.0).ToArray();
                case DataSubtype.ValueTypes.STRING:
                    throw new OpenTDException("User array '" + descriptor.Name + "' holds characters; read it with GetUdcaData.");
                default:
                    return reader.GetRealUserArray(recordNum, descriptor.Name);
            }
        }

        /// <summary>
        /// For each item, one string per record of the dataset (empty where the item has none).
        /// A RECORDNUM item gives the whole array at that record.
        /// </summary>
        public List<List<string>> GetCharUdcaData(DataItemIdentifierCollection dataItems)
        {
            var recordNums = dataset.GetRecordNumbers();
            var result = new List<List<string>>();
            foreach (var dataItem in dataItems)
            {
                var name = dataItem.Subtype.SindaDesignator;
                var item = dataItem.ItemIdentifier;
                if (item.Type == ItemIdentifier.Types.RECORDNUM)
                {
                    result.Add(GetCharacterData(name, item.RecordNum));
                    continue;
                }

                var index = dataset.GetInternalIndex(dataItem.Subtype.DataType, item.Submodel, item.Id);
                var strings = new List<string>();
                foreach (var recordNum in recordNums)
                {
                    var atRecord = GetCharacterData(name, recordNum);
                    strings.Add(index >= 0 && index < atRecord.Count ? atRecord[(int)index] : string.Empty);
                }
                result.Add(strings);
            }
            return result;
        }

        public List<string> GetCharacterData(string name, long recordNum)
        {
            return new List<string>(reader.GetCharUserArray(recordNum, name));
        }
    }
}
