/*
 * Serves data requests against a dataset organised by record number, turning a list of requested
 * items into one array per item. GetData and GetUdcaData split a request into groups that share
 * one item type and one subtype, fetch each group through a type-specific reader, and put the
 * results back in the caller's order. The submodel, register and character readers load every
 * record once, then pick each item's value out by its internal index, so a single pass over the
 * records serves a whole group. The constraint, reliability and single-record readers instead make
 * one accessor call per item. Count checks after the stages raise an OpenTDException on a
 * mismatch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace OpenTDv63.Results.Dataset
{
    public abstract class RecordFocusedDataset : Dataset, IDataset
    {

        /// <summary>
        /// Group readers return arrays grouped by type and subtype, not in request order, so the
        /// arrays are matched back to the requests. The two count checks catch a group reader that
        /// returns too few or too many arrays.
        /// </summary>
        public override DataArrayCollection GetData(DataItemIdentifierCollection dataItems)
        {
            var uniqueSplitDataItems = SplitByUniqueTypes(dataItems);

            List<DataArray> results = new List<DataArray>();

            foreach (var split in uniqueSplitDataItems)
            {
                // The arrays from each group are appended in group order and reordered below.
                results.AddRange(_GetDataForUniqueType(split));
            }

            if (results.Count != dataItems.Count)
            {
                throw new OpenTDException("Internal error: results.Count != dataItems.Count. Please report to GarbeLix.");
            }

            var sortedResults = new DataArrayCollection();
            foreach (var dataItem in dataItems)
            {
                // Find returns the first array whose SourceDataItem equals the request, so the
                // equality of DataItemIdentifier decides the match.
                sortedResults.Add(results.Find(x => x.SourceDataItem == dataItem));
            }

            if (sortedResults.Count != dataItems.Count)
            {
                throw new OpenTDException("Internal error: results.Count != dataItems.Count. Please report to GarbeLix.");
            }

            return sortedResults;
        }

        public override List<List<string>> GetUdcaData(DataItemIdentifierCollection dataItems)
        {
            // Character data is only available when the dataset has a UDFAManager.
            if (UDFAManager == null)
            {
                throw new OpenTDException(string.Format("Dataset {0} does not support UDFAs", Name));
            }

            // Maps each request to its position so that group results can be written back in
            // request order. Dictionary.Add throws if the same identifier is requested twice.
            Dictionary<DataItemIdentifier, int> resultLocationByDataItem = new Dictionary<DataItemIdentifier, int>();
            for (int i = 0; i < dataItems.Count; i++)
            {
                resultLocationByDataItem.Add(dataItems[i], i);
            }

            var uniqueSplitDataItems = SplitByUniqueTypes(dataItems);

            // The outer list is pre-sized to the request length so that positions can be assigned
            // by index below.
            List<List<string>> returner = Enumerable.Repeat(new List<string>(), dataItems.Count).ToList();

            int totalDataItemCount = 0;
            foreach (var split in uniqueSplitDataItems)
            {
                var splitResults = GetUdcaDataForUniqueType(split);
                totalDataItemCount += split.Count;

                for (int i = 0; i < split.Count; i++)
                {
                    // splitResults[i] belongs to split[i], because the character readers return
                    // one list per item in group order.
                    returner[resultLocationByDataItem[split[i]]] = splitResults[i];
                }
            }


            // Compares the total number of items handled across all groups with the size of the
            // request.
            if (totalDataItemCount != dataItems.Count)
            {
                throw new OpenTDException("Internal error: results.Count != dataItems.Count. Please report to GarbeLix.");
            }

            return returner;
        }

        public override DataArray GetRegisterData(string registerName, DataSubtype subtype = null, UnitsData units = null)
        {
            // Builds a one-item REGISTER request with an empty submodel and -1 for both numeric
            // ids. The request goes straight to the register reader without the grouping done in
            // GetData.
            var dataItems = new DataItemIdentifierCollection
                            {
                                new DataItemIdentifier(new ItemIdentifier(ItemIdentifier.Types.REGISTER, string.Empty, -1, -1, registerName), subtype, units)
                            };

            return _GetDataForRegister(dataItems)[0];
        }

        private DataArrayCollection _GetDataForUniqueType(DataItemIdentifierCollection dataItems)
        {
            var returner = new DataArrayCollection();

            // The collection-level type selects a reader. Any other value, including NOT_SET, goes
            // to the per-item path, which itself rejects items whose type is NOT_SET.
            switch (dataItems.ItemIdentifiers.Type)
            {
                case ItemIdentifier.Types.SUBMODEL_ID:      // Summary data
                    returner = _GetDataForSubmodelId(dataItems);
                    break;
                case ItemIdentifier.Types.CONSTRAINT:       // Constraint data
                    returner = _GetDataForConstraint(dataItems);
                    break;
                case ItemIdentifier.Types.RECORDNUM:        // Data at record
                    returner = _GetDataForRecordNum(dataItems);
                    break;
                case ItemIdentifier.Types.REGISTER:         // Register/non-state model data
                    returner = _GetDataForRegister(dataItems);
                    break;
                case ItemIdentifier.Types.RELIABILITY:      // PCS - Reliability
                    returner = _GetDataForReliability(dataItems);
                    break;
                case ItemIdentifier.Types.NOT_SET:
                default:
                    returner = _GetDataForMixedTypes(dataItems);
                    break;
            }

            return returner;
        }

        private DataArrayCollection _GetDataForSubmodelId(DataItemIdentifierCollection dataItems)
        {
            // Every item in the group shares this subtype, which fixes the data type used both to
            // resolve indices and to read records.
            var subtype = dataItems.Subtype;
            var itemIds = dataItems.ItemIdentifiers;
            if (itemIds.Type != ItemIdentifier.Types.SUBMODEL_ID)
            {
                throw new OpenTDException("Internal error: itemIds.Type != ItemIdentifier.Types.SUBMODEL_ID. Please contact GarbeLix.");
            }
            if (subtype == null)
            {
                throw new OpenTDException("Internal error: subtype == null. Please contact GarbeLix.");
            }

            var dataType = subtype.DataType;

            // List of internal indices to data. Want to make sure that order of result
            // list corresponds to order of submodels list (should go in the indexing 
            // direction). Also, we want -1 for data not found from the request and this
            // allows us to keep track of the order AND the errors in one list object.
            List<long> internalIndices = new List<long>();
            foreach (var id in itemIds)
            {
                // Each index is resolved once per item, before any record is read.
                internalIndices.Add(GetInternalIndex(dataType, id.Submodel, id.Id));
            }

            // The outer list goes along the indexing direction.
            var recordNums = GetRecordNumbers();
            // An empty record list would give zero-length arrays, and duplicate record numbers
            // would repeat points along the indexing direction, so both cases are rejected.
            if (recordNums.Count < 1)
            {
                throw new OpenTDException(string.Format("Could not find record numbers in dataset '{0}'.", Name));
            }
            if (recordNums.Distinct().ToList().Count != recordNums.Count)
            {
                throw new OpenTDException(string.Format("Internal error: record numbers are not distinct in dataset '{0}'. Please contact GarbeLix.", Name));
            }
            // Load all the data at the requested data type. Each list item is the
            // data @ that requested RecordNum
            List<List<double>> dataAtAllRecords = new List<List<double>>();
            foreach (var recordNum in recordNums)
            {
                // Each record is read in full and converted to SI once per group rather than once
                // per item.
                dataAtAllRecords.Add(GetDataAtRecord(subtype, recordNum).GetValues(OpenTDv63.Units.SI));
            }

            // For the whole request, a list point along the indexing direction
            var returner = new DataArrayCollection();
            // Transposes the record-major table into one array per item. For records 10, 20, 30
            // and internal index 4, the array holds value 4 of each record, or NaN where that
            // record has 4 or fewer values.
            for (int i = 0; i < internalIndices.Count; i++)
            {
                // The index is stored as long but narrowed to int for list access.
                int internalIndex = (int)internalIndices[i];
                var dataItem = itemIds[i];

                List<double> array = new List<double>();
                // For one DataItem, a list point is a DataArray point at a recordnum
                foreach (var dataAtRecord in dataAtAllRecords)
                {
                    if (internalIndex == -1)
                    {
                        array.Add(double.NaN);
                    }
                    else if (dataAtRecord.Count > internalIndex)
                    {
                        array.Add(dataAtRecord[internalIndex]);
                    }
                    else
                    {
                        array.Add(double.NaN);
                    }
                }

                // The array is labelled SI, matching how the records were read, and carries the
                // group's subtype.
                var dataArray = new DataArray(subtype, array, OpenTDv63.Units.SI);
                dataArray.SourceDataset = this;
                dataArray.SourceItem = dataItem;
                returner.Add(dataArray);
            }

            return returner;
        }

        private DataArrayCollection _GetDataForConstraint(DataItemIdentifierCollection dataItems)
        {
            if (dataItems.ItemIdentifiers.Type != ItemIdentifier.Types.CONSTRAINT)
            {
                throw new OpenTDException("Internal error: dataItems.ItemIdentifiers.Type != ItemIdentifier.Types.CONSTRAINT. Please contact GarbeLix.");
            }

            var returner = new DataArrayCollection();
            foreach (var item in dataItems)
            {
                // Makes one GetConstraintData call per item, passing that item's own subtype and
                // units.
                returner.Add(GetConstraintData(item.ItemIdentifier.Id, item.Subtype, item.Units));
            }

            return returner;
        }

        private DataArrayCollection _GetDataForRecordNum(DataItemIdentifierCollection dataItems)
        {
            if (dataItems.ItemIdentifiers.Type != ItemIdentifier.Types.RECORDNUM)
            {
                throw new OpenTDException("Internal error: dataItems.ItemIdentifiers.Type != ItemIdentifier.Types.RECORDNUM. Please contact GarbeLix.");
            }

            var returner = new DataArrayCollection();
            foreach (var item in dataItems)
            {
                // Each item names a single record, and GetDataAtRecord returns that whole record
                // for the item's subtype as one array.
                returner.Add(GetDataAtRecord(item.Subtype, item.ItemIdentifier.RecordNum));
            }

            return returner;
        }

        private DataArrayCollection _GetDataForRegister(DataItemIdentifierCollection dataItems)
        {
            var itemIds = dataItems.ItemIdentifiers;
            if (itemIds.Type != ItemIdentifier.Types.REGISTER)
            {
                throw new OpenTDException("Internal error: itemIds.Type != ItemIdentifier.Types.REGISTER. Please contact GarbeLix.");
            }

            // List of internal indices to data. Want to make sure that order of result
            // list corresponds to order of submodels list (should go in the indexing 
            // direction). Also, we want -1 for data not found from the request and this
            // allows us to keep track of the order AND the errors in one list object.
            List<long> internalIndices = new List<long>();
            foreach (var id in itemIds)
            {
                // Register names are resolved with the name-only overload of GetInternalIndex.
                internalIndices.Add(GetInternalIndex(id.RegisterName));
            }

            // The outer list goes along the indexing direction.
            var recordNums = GetRecordNumbers();
            if (recordNums.Count < 1)
            {
                throw new OpenTDException(string.Format("Could not find record numbers in dataset '{0}'.", Name));
            }
            if (recordNums.Distinct().ToList().Count != recordNums.Count)
            {
                throw new OpenTDException(string.Format("Internal error: record numbers are not distinct in dataset '{0}'. Please contact GarbeLix.", Name));
            }
            // Load all the data at the requested data type. Each list item is the
            // data @ that requested RecordNum
            List<List<double>> dataAtAllRecords = new List<List<double>>();
            foreach (var recordNum in recordNums)
            {
                // Register values are read as dimensionless SI for every record, whatever subtype
                // was requested.
                dataAtAllRecords.Add(GetRegisterDataAtRecord(recordNum, StandardDataSubtypes.DIMENSIONLESS, OpenTDv63.Units.SI).GetValues(OpenTDv63.Units.SI));
            }

            // For the whole request, a list point along the indexing direction
            var returner = new DataArrayCollection();
            for (int i = 0; i < internalIndices.Count; i++)
            {
                int internalIndex = (int)internalIndices[i];
                var dataItem = dataItems[i];

                List<double> array = new List<double>();
                // For one DataItem, a list point is a DataArray point at a recordnum
                foreach (var dataAtRecord in dataAtAllRecords)
                {
                    if (internalIndex == -1)
                    {
                        array.Add(double.NaN);
                    }
                    else if (dataAtRecord.Count > internalIndex)
                    {
                        array.Add(dataAtRecord[internalIndex]);
                    }
                    else
                    {
                        array.Add(double.NaN);
                    }
                }

                // Unlike the submodel reader, each array here takes the subtype and units of its
                // own item rather than one group subtype.
                var dataArray = new DataArray(dataItem.Subtype, array, dataItem.Units)
                {
                    SourceDataset = this,
                    SourceItem = dataItem.ItemIdentifier
                };
                returner.Add(dataArray);
            }

            return returner;
        }

        private DataArrayCollection _GetDataForReliability(DataItemIdentifierCollection dataItems)
        {
            if (dataItems.ItemIdentifiers.Type != ItemIdentifier.Types.RELIABILITY)
            {
                throw new OpenTDException("Internal error: dataItems.ItemIdentifiers.Type != ItemIdentifier.Types.RELIABILITY. Please contact GarbeLix.");
            }

            var returner = new DataArrayCollection();
            foreach (var item in dataItems)
            {
                // Makes one GetReliabilityData call per item with that item's id, subtype and
                // units.
                returner.Add(GetReliabilityData(item.ItemIdentifier.Id, item.Subtype, item.Units));
            }

            return returner;
        }

        private DataArrayCollection _GetDataForMixedTypes(DataItemIdentifierCollection dataItems)
        {
            var returner = new DataArrayCollection();
            foreach (var item in dataItems)
            {
                // Each item is wrapped in a one-item collection and sent alone to the reader for
                // its type. The single result is taken, so the output order matches the input
                // order.
                switch (item.ItemIdentifier.Type)
                {
                    case ItemIdentifier.Types.RECORDNUM:
                        returner.Add(_GetDataForRecordNum(new DataItemIdentifierCollection() { item })[0]);
                        break;
                    case ItemIdentifier.Types.SUBMODEL_ID:
                        returner.Add(_GetDataForSubmodelId(new DataItemIdentifierCollection() { item })[0]);
                        break;
                    case ItemIdentifier.Types.REGISTER:
                        returner.Add(_GetDataForRegister(new DataItemIdentifierCollection() { item })[0]);
                        break;
                    case ItemIdentifier.Types.CONSTRAINT:
                        returner.Add(_GetDataForConstraint(new DataItemIdentifierCollection() { item })[0]);
                        break;
                    case ItemIdentifier.Types.RELIABILITY:
                        returner.Add(_GetDataForReliability(new DataItemIdentifierCollection() { item })[0]);
                        break;
                    case ItemIdentifier.Types.NOT_SET:
                    default:
                        // NOT_SET and unrecognised types cannot be read, and they stop the whole
                        // request.
                        throw new OpenTDException("Unknown ItemIdentifier.Type or NOT_SET: '" + item.ItemIdentifier.Type.ToString() + "'.");
                }
            }

            return returner;
        }

        private List<List<string>> GetUdcaDataForUniqueType(DataItemIdentifierCollection dataItems)
        {
            var returner = new List<List<string>>();

            // Only summary and single-record requests have a character reader, and every other
            // type throws.
            switch (dataItems.ItemIdentifiers.Type)
            {
                case ItemIdentifier.Types.SUBMODEL_ID:      // Summary data
                    return GetCharUDFADataForSubmodelId(dataItems);
                case ItemIdentifier.Types.RECORDNUM:        // Data at record
                    return GetCharUDFADataForRecordNum(dataItems);
                default:
                    throw new OpenTDException(string.Format("{0} identifier type not supported for charactor UDFAs", dataItems.ItemIdentifiers.Type));
            }
        }

        private List<List<string>> GetCharUDFADataForSubmodelId(DataItemIdentifierCollection dataItems)
        {
            var subtype = dataItems.Subtype;
            var itemIds = dataItems.ItemIdentifiers;
            if (itemIds.Type != ItemIdentifier.Types.SUBMODEL_ID)
            {
                throw new OpenTDException("Internal error: itemIds.Type != ItemIdentifier.Types.SUBMODEL_ID. Please contact GarbeLix.");
            }
            if (subtype == null)
            {
                throw new OpenTDException("Internal error: subtype == null. Please contact GarbeLix.");
            }

            // The outer list goes along the indexing direction.
            var recordNums = GetRecordNumbers();
            if (recordNums.Count < 1)
            {
                throw new OpenTDException(string.Format("Could not find record numbers in dataset '{0}'.", Name));
            }
            if (recordNums.Distinct().ToList().Count != recordNums.Count)
            {
                throw new OpenTDException(string.Format("Internal error: record numbers are not distinct in dataset '{0}'. Please contact GarbeLix.", Name));
            }
            // Load all the data at the requested data type. Each list item is the
            // data @ that requested RecordNum
            List<List<string>> udcaAtAllRecords = new List<List<string>>();
            foreach (var recordNum in recordNums)
            {
                // Character values are read per record and then picked out per item, as in the
                // numeric submodel reader.
                udcaAtAllRecords.Add(GetUdcaDataAtRecord(subtype, recordNum));
            }

            // List of internal indices to data. Want to make sure that order of result
            // list corresponds to order of submodels list (should go in the indexing 
            // direction). Also, we want -1 for data not found from the request and this
            // allows us to keep track of the order AND the errors in one list object.

            var returner = new List<List<string>>();
            var dataType = subtype.DataType;
            foreach (var id in itemIds)
            {
                // Indices are resolved per item after the records are loaded. An index of -1, or
                // one past a record's end, gives an empty string instead of NaN.
                var internalIndex = (int)GetInternalIndex(dataType, id.Submodel, id.Id);
                var returnerWorker = new List<string>();
                // For one DataItem, a list point is a DataArray point at a recordnum
                foreach (var udcaAtRecord in udcaAtAllRecords)
                {
                    if (internalIndex == -1)
                    {
                        returnerWorker.Add(string.Empty);
                    }
                    else if (udcaAtRecord.Count > internalIndex)
                    {
                        returnerWorker.Add(udcaAtRecord[internalIndex]);
                    }
                    else
                    {
                        returnerWorker.Add(string.Empty);
                    }
                }
                returner.Add(returnerWorker);
            }

            return returner;
        }

        private List<List<string>> GetCharUDFADataForRecordNum(DataItemIdentifierCollection dataItems)
        {
            if (dataItems.ItemIdentifiers.Type != ItemIdentifier.Types.RECORDNUM)
            {
                throw new OpenTDException("Internal error: dataItems.ItemIdentifiers.Type != ItemIdentifier.Types.RECORDNUM. Please contact GarbeLix.");
            }

            var returner = new List<List<string>>();
            foreach (var item in dataItems)
            {
                // Each item receives all of its record's character values.
                returner.Add(GetUdcaDataAtRecord(item.Subtype, item.ItemIdentifier.RecordNum));
            }

            return returner;
        }

        private List<DataItemIdentifierCollection> SplitByUniqueTypes(DataItemIdentifierCollection x)
        {
            // A request of zero or one item needs no splitting and is returned as a single group.
            if (x.Count < 2)
            {
                return new List<DataItemIdentifierCollection> { x };
            }

            // Splits by item type first and then by subtype within each type, so every group has
            // one type and one subtype. The submodel readers take that single subtype from the
            // group.
            var firstPass = SplitByUniqueItemType(x);

            var returner = new List<DataItemIdentifierCollection>();
            foreach (var curr in firstPass)
            {
                foreach (var subReturner in SplitByUniqueSubtype(curr))
                {
                    returner.Add(subReturner);
                }
            }

            return returner;
        }

        private List<DataItemIdentifierCollection> SplitByUniqueItemType(DataItemIdentifierCollection x)
        {
            var returnerDictionary = new Dictionary<ItemIdentifier.Types, DataItemIdentifierCollection>();
            foreach (var dataItem in x)
            {
                // A type gets its group when it first appears, and the query then collects every
                // item of that type, keeping request order within the group. Callers restore the
                // request order themselves, so the order of the groups does not matter.
                if (!returnerDictionary.Keys.Contains(dataItem.ItemIdentifier.Type))
                {
                    var innerList = (from a in x where a.ItemIdentifier.Type == dataItem.ItemIdentifier.Type select a).ToList();
                    returnerDictionary.Add(dataItem.ItemIdentifier.Type, new DataItemIdentifierCollection(innerList));
                }
            }

            return returnerDictionary.Select(pair => pair.Value).ToList();
        }

        private List<DataItemIdentifierCollection> SplitByUniqueSubtype(DataItemIdentifierCollection x)
        {
            var returnerDictionary = new Dictionary<DataSubtype, DataItemIdentifierCollection>();
            foreach (var dataItem in x)
            {
                // Groups by Subtype in the same way as SplitByUniqueItemType, so items of one type
                // are further divided by subtype.
                if (!returnerDictionary.Keys.Contains(dataItem.Subtype))
                {
                    var innerList = (from a in x where a.Subtype == dataItem.Subtype select a).ToList();
                    returnerDictionary.Add(dataItem.Subtype, new DataItemIdentifierCollection(innerList));
                }
            }

            return returnerDictionary.Select(pair => pair.Value).ToList();
        }

        protected RecordFocusedDataset()
        {
        }
    }
}
