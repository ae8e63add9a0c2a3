/*
 * Writes one results text to a temporary folder twice, as a save file and as the results.txt a CSR
 * reads from its folder. The same checks then run on both readers through the shared Dataset type.
 * They cover the order and value types of the user arrays, per-node values across records, a
 * single-value array read at one record, logical values returned as 0 and 1, and character arrays
 * read through their own calls.
 */
using System.IO;
using System.Linq;
using OpenTDv63.Results.Dataset;
using Xunit;

namespace OpenTDv63.Tests
{
    public class UserArrayTests
    {
        // Stand-in results text (stubs/Readers/ResultsText.cs) with user arrays per node (type 5)
        // and one of its own length (type 0).
        private const string Text = "ntdunits 111111110\nntdunits2 111\nsigma 5.670374e-8\nabszro 0\npatmos 0\n"
            + "thermal MAIN\nnodes MAIN 1 2\n"
            + "userarray QX real 5\nuserarray NSTEP int 0\nuserarray LABEL char 5\nuserarray ON logical 5\n"
            + "record 1 0\nT 300 310\nQX 1.5 2.5\nNSTEP 3\nLABEL hot cold\nON 1 0\n"
            + "record 2 10\nT 305 320\nQX 3.5 4.5\nNSTEP 4\nLABEL warm cool\nON 0 1\n";

        [Fact]
        public void UserArraysReadFromSaveFileAndCsr()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "run.sav"), Text);
            File.WriteAllText(Path.Combine(folder, "results.txt"), Text);

            // Both readers parse identical text, so every assertion in the loop must hold for
            // either one.
            foreach (Dataset dataset in new Dataset[] { new SaveFile(Path.Combine(folder, "run.sav")), new CSR(folder) })
            {
                var udfas = dataset.GetUdfasAtRecord(1);
                Assert.Equal(new[] { "QX", "NSTEP", "LABEL", "ON" }, udfas.Select(s => s.SindaDesignator));
                Assert.Equal(new[] { DataSubtype.ValueTypes.DOUBLE, DataSubtype.ValueTypes.INTEGER, DataSubtype.ValueTypes.STRING, DataSubtype.ValueTypes.BOOL },
                    udfas.Select(s => s.ValueType).ToArray());

                var node2 = new ItemIdentifierCollection("MAIN.2");
                // udfas[0] is QX, and node 2 is the second value on each QX line, giving 2.5 at
                // record 1 and 4.5 at record 2.
                Assert.Equal(new[] { 2.5, 4.5 }, dataset.GetData(node2, udfas[0])[0].GetValues());
                // NSTEP holds one value per record, and record 2 has 4.
                Assert.Equal(new[] { 4.0 }, dataset.GetDataAtRecord(udfas[1], 2).GetValues());
                Assert.Equal(new[] { 0.0, 1.0 }, dataset.GetData(node2, udfas[3])[0].GetValues());
                Assert.Equal(new[] { "cold", "cool" }, dataset.GetUdcaData(new DataItemIdentifierCollection(node2, udfas[2]))[0]);
                Assert.Equal(new[] { "warm", "cool" }, dataset.GetUdcaDataAtRecord(new DataSubtype(udfas[2], FluidConstituents.NOT_SET), 2));
                // LABEL is a character array, so the numeric call throws.
                Assert.Throws<OpenTDException>(() => dataset.GetDataAtRecord(udfas[2], 1));
            }
        }
    }
}
