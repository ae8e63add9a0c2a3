/*
 * Evaluates a user expression row by row with a System.Data.DataTable, in which input array j is
 * exposed as column Xj, and stores the results in SI. Inputs are read in FormulaUnits. Each
 * evaluated row is parsed back to a double and converted from FormulaUnits to SI using the
 * Subtype's dimension. OutputCount decides how many rows exist, so an expression with no inputs
 * still yields one value. CheckData requires a non-blank Formula and supplies an empty input
 * collection when none is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace OpenTDv63.Results.Dataset
{
    public class FormulaDataArray : DerivedDataArray
    {
        /// <summary>
        /// This is the name of the computed column, and it must not clash with the generated input
        /// columns X0, X1 and so on.
        /// </summary>
        private const string ExpressionColumnName = "Expression";

        public FormulaDataArray(DataArrayCollection inputCollection)
            : base(inputCollection)
        {
            init();
        }

        public FormulaDataArray()
            : base(new DataArrayCollection())
        {
            init();
        }

        /// <summary>
        /// A value of -1 in _OutputCount means no explicit count, so OutputCount falls back to the
        /// input lengths. A null _Subtype makes Subtype report DIMENSIONLESS.
        /// </summary>
        private void init()
        {
            Formula = string.Empty;
            FormulaUnits = new UnitsData(Units.WorkingUnits);
            _Subtype = null;
            _OutputCount = -1;
        }

        public string Formula { get; set; }
        public UnitsData FormulaUnits { get; set; }

        public override DataSubtype Subtype
        {
            get
            {
                return (_Subtype != null) ? _Subtype : StandardDataSubtypes.DIMENSIONLESS;
            }
            set
            {
                _Subtype = value;
            }
        }
        private DataSubtype _Subtype { get; set; }

        /// <summary>
        /// Number of rows to evaluate. An explicit value wins; with no inputs the answer is one
        /// row, otherwise it is the input DataItemCount, or the longest input when lengths differ.
        /// </summary>
        public int OutputCount
        {
            get
            {
                if (_OutputCount != -1)
                {
                    return _OutputCount;
                }

                if (InputCollection == null || InputCollection.Count == 0)
                {
                    return 1;
                }

                if (InputCollection.DataItemCount > 0)
                {
                    return InputCollection.DataItemCount;
                }

                // This branch is reached when DataItemCount is not positive. With inputs of 5 and
                // 3 items, 5 rows are evaluated and SetDerivedData pads the shorter input with
                // NaN.
                if (InputCollection.MaxDataItemCount > 0)
                {
                    return InputCollection.MaxDataItemCount;
                }

                return 1;
            }
            set
            {
                _OutputCount = value;
            }
        }
        private int _OutputCount { get; set; }

        protected override string GetSelfSuggestedName()
        {
            // With no inputs, the name is the formula itself, or a fixed fallback when the formula
            // is blank.
            if (InputCollection.Count == 0)
            {
                return (string.IsNullOrWhiteSpace(Formula)) ? "ExpressionDataArray" : Formula;
            }

            var baseString = base.GetSelfSuggestedName();

            // For example, Formula "X0*2" over a base name "T1" gives "X0*2 applied to T1".
            if (!string.IsNullOrWhiteSpace(Formula) && !string.IsNullOrWhiteSpace(baseString))
            {
                return Formula + " applied to " + baseString;
            }
            if (!string.IsNullOrWhiteSpace(Formula))
            {
                return Formula;
            }
            else if (!string.IsNullOrWhiteSpace(baseString))
            {
                return baseString;
            }

            return "ExpressionDataArray";
        }

        protected override void SetDerivedData()
        {
            base.SetDerivedData();

            // Using System.Data.DataTable to compute the values
            // Input columns
            DataTable calculationTable = new DataTable();
            var columnNames = new List<string>();
            for (int i = 0; i < InputCollection.Count; i++)
            {
                columnNames.Add("X" + i.ToString());
                // Each input column is typed double with a NaN default, so any cell left unset
                // holds NaN rather than DBNull.
                var column = new DataColumn(columnNames[i], typeof(double));
                column.DefaultValue = double.NaN;
                calculationTable.Columns.Add(column);
            }
            // No data type is given, so the column is string-typed and each computed value is
            // stored as text, which is why the results are parsed back below.
            calculationTable.Columns.Add(new DataColumn(ExpressionColumnName));
            try
            {
                // Setting Expression parses it at once, so a syntax error surfaces here, before
                // any rows are added, and is rethrown with the formula text.
                calculationTable.Columns[ExpressionColumnName].Expression = Formula;
            }
            catch (Exception ex)
            {
                throw new OpenTDException("Could not parse '" + Formula + "'.", ex);
            }

            // Inputs are read in FormulaUnits, so the formula's variables and its own constants
            // share one unit system.
            var rawInput = InputCollection.GetValues(FormulaUnits);
            for (int i = 0; i < OutputCount; i++)
            {
                var newRow = calculationTable.NewRow();

                for (int j = 0; j < rawInput.Count; j++)
                {
                    // An input shorter than OutputCount contributes NaN for the rows it lacks.
                    if (rawInput[j].Count > i)
                    {
                        newRow[columnNames[j]] = rawInput[j][i];
                    }
                    else
                    {
                        newRow[columnNames[j]] = double.NaN;
                    }
                }

                calculationTable.Rows.Add(newRow);
            }

            // Get the values (generate them)
            ValuesSI = new List<double>(calculationTable.Rows.Count);
            foreach (DataRow row in calculationTable.Rows)
            {
                double workingValue;
                // A cell that is not text parsable as a double, including a null result, becomes
                // NaN.
                if (!double.TryParse(row[ExpressionColumnName] as string, out workingValue))
                {
                    workingValue = double.NaN;
                }

                // Converts from FormulaUnits back to SI using the Subtype's dimension. For Formula
                // "X0*2" and input [1, 2], the rows hold "2" and "4", which are parsed to 2 and 4
                // before conversion.
                var siWorking = Units.Convert(Subtype.Dimension, FormulaUnits, workingValue, Units.SI);

                ValuesSI.Add(siWorking);
            }
        }

        protected override void CheckData()
        {
            if (string.IsNullOrWhiteSpace(Formula))
            {
                throw new OpenTDException("Expression cannot be empty.");
            }
            // Later steps read InputCollection.Count, so a null collection is replaced by an empty
            // one, which yields a single output row.
            if (InputCollection == null)
            {
                InputCollection = new DataArrayCollection();
            }
        }
    }
}
