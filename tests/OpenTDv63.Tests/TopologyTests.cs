using System.IO;
using System.Linq;
using OpenTDv63.Results.Dataset;
using OpenTDv63.Results.Dataset.Topology;
using Xunit;

namespace OpenTDv63.Tests
{
    public class TopologyTests
    {
        [Fact]
        public void PcsFileGivesNodesConductorsPathsAndIfaces()
        {
            var net = Network.Write();
            var topology = DatasetTopology.Load(net.Dataset, 1, net.PcsPath);

            Assert.Equal(new long[] { 1, 2 }, topology.GetSubmodelNodes("MAIN").Select(n => n.SindaName.Id));
            Assert.Equal(NodeType.ARITHMETIC, topology.GetNode(new SindaName("WALL", 5)).NodeType);
            Assert.Equal(new[] { "MAIN.10 MAIN.1>MAIN.2 False", "MAIN.11 MAIN.2>WALL.5 False", "WALL.20 MAIN.1>WALL.5 True" },
                topology.Conductors.Select(c => $"{c.SindaName} {c.FromNode.SindaName}>{c.ToNode.SindaName} {c.IsRad}").OrderBy(s => s));
            var path = topology.GetPath(new SindaName("LOOP", 7));
            Assert.Equal("PT_CAPIL LOOP.1>LOOP.2", $"{path.PathType} {path.FromLump.SindaName}>{path.ToLump.SindaName}");
            Assert.Equal(InterfaceType.IFT_WICK, topology.GetInterface(new SindaName("LOOP", 9)).InterfaceType);

            // The topology's identifiers pick the dataset's own arrays.
            var ids = new ItemIdentifierCollection(topology.GetSubmodelNodes("WALL").Select(n => n.ItemIdentifier));
            var data = net.Dataset.GetData(new ItemIdentifierCollection("WALL.5"), StandardDataSubtypes.T)
                .Filter(new DataItemIdentifierCollection(ids, StandardDataSubtypes.T));
            Assert.Equal(new[] { 273.15, 323.15 }, data[0].GetValues());

            // Versions before 5 are refused, naming the cause.
            File.WriteAllBytes(net.PcsPath, new byte[] { 4, 0, 0, 0 });
            var e = Assert.Throws<OpenTDException>(() => DatasetTopology.Load(net.Dataset, 1, net.PcsPath));
            Assert.Contains("version is 4", e.Message);
        }
    }

    /// <summary>
    /// A stand-in save file (layout at the top of stubs/Readers/ResultsText.cs; temperatures in C)
    /// and beside it a PCS file in the binary layout PCSLoader.Load reads, its record at the
    /// offset the save file's npcsrec gives. Thermal MAIN.1, MAIN.2 and WALL.5 (100, 50 and 0 C;
    /// WALL.5 at 50 C in record 2),
    /// linear conductors MAIN.10 (1 to 2, G 3) and MAIN.11 (2 to 5, G 4), radiative WALL.20
    /// (1 to 5, RADK 2); fluid lumps LOOP.1 and LOOP.2, path LOOP.7 between them, iface LOOP.9,
    /// tie LOOP.30 from WALL.5 to LOOP.1 (QTIE 1000 W, DUPN 0.5).
    /// </summary>
    internal class Network
    {
        internal SaveFile Dataset;
        internal string PcsPath;

        internal static Network Write()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var savePath = Path.Combine(folder, "net.sav");
            File.WriteAllText(savePath, "ntdunits 121111110\nntdunits2 111\nsigma 5.670374e-8\nabszro -273.15\npatmos 0\n" +
                "thermal MAIN\nthermal WALL\nfluid LOOP\nnodes MAIN 1 2\nnodes WALL 5\nconductors MAIN 10 11\nconductors WALL 20\n" +
                "lumps LOOP 1 2\nties LOOP 30\narray FLONUM 1 1\narray PNTJNC 3\narray PNTPLN 3\n" +
                "record 1 0\nnpcsrec 8\nT 100 50 0\nG 3 4 2\nQTIE 1000\nDUPN 0.5\n" +
                "record 2 60\nnpcsrec 8\nT 100 50 50\nG 3 4 2\nQTIE 1000\nDUPN 0.5\n");

            var pcsPath = Path.Combine(folder, "net.pcs");
            using (var w = new BinaryWriter(File.Create(pcsPath)))
            {
                System.Action<long[]> L = values => { foreach (var v in values) w.Write(v); };
                System.Action<string[]> N = names => { foreach (var n in names) w.Write(n.PadRight(32, '\0').ToCharArray()); };
                w.Write(5); w.Write(0); w.Write(0.0);                  // version, padding; the record at 8 starts with a double
                L(new long[] { 2, 1, 3, 2, 0, 0, 1, 0, 0, 0, 0 });     // models: count, NSTRT, NMDIF, NMARI, NMHT, NMBD
                N(new[] { "MAIN", "WALL" });
                L(new long[] { 3, 1, 2, 5, 1, 1, 0, 1, 3, 4, 1, 0, 0 }); // nodes: count, ids, NLIN, NGPTR, NRAD
                N(new[] { "MAIN", "MAIN", "WALL" });
                L(new long[] { 3, 1, 3, 2, 2, 3, 3 });                 // conductor slots: count, PG, PT
                L(new long[] { 1, 30, 1, 3, 0 });                      // ties: count, id, lump, node, type
                L(new long[] { 2, 1, 2 });                             // lumps: count, ids
                L(new long[] { 0, 1, 0, 0, 1, 0 });                    // path, iface and ftie counts
                L(new long[] { 1, 2, 7, 3 });                          // path: IK, JK, id, type
                L(new long[] { 9, 1, 2, 2 });                          // iface: id, IB, IA, type
            }

            return new Network { Dataset = new SaveFile(savePath), PcsPath = pcsPath };
        }
    }
}
