/*
 * Parses a text table into x, y and z number lists. The first line gives the x values, and each
 * later line gives a y value followed by its z values. Setting Value reparses the text at once.
 * The lists have private setters, so Value is the way to change them.
 */
namespace OpenTDv63
{
    using OpenTDv63.Utility;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class BivariateArrayData
    {
        private string _value;
        public BivariateArrayData()
        {
            this.xValues = new List<double>();
            this.yValues = new List<double>();
            this.zValues = new List<double>();
        }
        public BivariateArrayData(string bivariateArray) : this()
        {
            Value = bivariateArray;
        }
        private void Decompose()
        {
            // The lists can still be null here when the serializer sets Value without running the
            // constructor.
            if (xValues == null) xValues = new List<double>();
            if (yValues == null) yValues = new List<double>();
            if (zValues == null) zValues = new List<double>();
            xValues.Clear();
            yValues.Clear();
            zValues.Clear();
            string[] splits = Value.Split('\n');
            string[] left = splits[0].Split(',');
            foreach (string val in left)
            {
                xValues.Add(Convert.ToDouble(val));
            }

            // Parsed values are appended to the lists, which are cleared first.
            for (int i = 1; i < splits.Length; ++i)
            {
                string[] row = splits[i].Split(',');
                yValues.Add(Convert.ToDouble(row[0]));
                for (int j = 1; j < row.Length; ++j)
                    zValues.Add(Convert.ToDouble(row[j]));
            }
            // Requires a full grid. With two x values, a row holding one z leaves 3 values against
            // the 4 expected, and the method throws.
            if (zValues.Count != xValues.Count * yValues.Count)
            {
                throw new Exception(String.Format("Badly formatted bivariate array:\n\n{0}", Value));
            }
        }
        [DataMember]
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                Decompose();
            }
        }
        [DataMember]
        public List<double> xValues { get; private set; }
        [DataMember]
        public List<double> yValues { get; private set; }
        [DataMember]
        public List<double> zValues { get; private set; }
    }
}
