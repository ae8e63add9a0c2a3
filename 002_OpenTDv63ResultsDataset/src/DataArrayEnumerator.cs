using System.Collections;
using System.Collections.Generic;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// Enumerates the values of a DataArray in working units. The values are read once, through
    /// GetValues, when the enumeration starts; derived arrays do not support the indexer.
    /// </summary>
    public class DataArrayEnumerator : IEnumerator<double>
    {
        private readonly DataArray dataArray;
        private List<double> values;
        private int index = -1;

        public DataArrayEnumerator(DataArray dataArray)
        {
            this.dataArray = dataArray;
        }

        public double Current
        {
            get { return values[index]; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            if (values == null) { values = dataArray.GetValues(); }
            return ++index < values.Count;
        }

        public void Reset()
        {
            values = null;
            index = -1;
        }

        public void Dispose()
        {
        }
    }
}
