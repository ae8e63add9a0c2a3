// Stand-in for the maker's CSR folder reader SFCSRReader.CSRReader, whose binary format is not known
// here: it reads the plain-text results file described in ResultsText.cs from the file results.txt
// inside the CSR folder. Only the members the project calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Readers;

namespace SFCSRReader
{
    /// <summary>
    /// The record range of a CSR folder.
    /// </summary>
    public class Sizes
    {
        public long NFIRST;
        public long NLAST;
    }

    /// <summary>
    /// Reads the results file of one CSR folder, anew on each ReadModelInfo.
    /// </summary>
    public class CSRReader
    {
        public const string FileName = "results.txt";

        private ResultsText file;

        public string FolderName { get; set; }

        /// <summary>
        /// First and last record numbers, set by ReadSizes.
        /// </summary>
        public Sizes PileSizes { get; private set; }

        /// <summary>
        /// Reads the folder's results file; false when there is none.
        /// </summary>
        public bool ReadModelInfo()
        {
            var path = Path.Combine(FolderName, FileName);
            if (!File.Exists(path))
                return false;
            file = ResultsText.Read(path);
            return true;
        }

        /// <summary>
        /// Takes the first and last record numbers; false when no records have been read.
        /// </summary>
        public bool ReadSizes()
        {
            if (file == null || file.Records.Count == 0)
                return false;
            PileSizes = new Sizes { NFIRST = file.Records.First().Number, NLAST = file.Records.Last().Number };
            return true;
        }

        public long getTDUnits() { return file.NtdUnits; }
        public long getTDUnits2() { return file.NtdUnits2; }
        public double getAbszro() { return file.Abszro; }
        public double getPatmos() { return file.Patmos; }
        public double getSigma() { return file.Sigma; }

        public long[] NodesIn(string submodel) { return file.IdsIn("nodes", submodel); }
        public long[] CondsIn(string submodel) { return file.IdsIn("conductors", submodel); }
        public long[] LumpsIn(string submodel) { return file.IdsIn("lumps", submodel); }
        public long[] PathsIn(string submodel) { return file.IdsIn("paths", submodel); }
        public long[] TiesIn(string submodel) { return file.IdsIn("ties", submodel); }
        public long[] FtiesIn(string submodel) { return file.IdsIn("fties", submodel); }
        public long[] IfacesIn(string submodel) { return file.IdsIn("ifaces", submodel); }

        public long nodtrn(string submodel, long id) { return file.Position("nodes", submodel, id); }
        public long condtrn(string submodel, long id) { return file.Position("conductors", submodel, id); }
        public long lmptrn(string submodel, long id) { return file.Position("lumps", submodel, id); }
        public long pthtrn(string submodel, long id) { return file.Position("paths", submodel, id); }
        public long tietrn(string submodel, long id) { return file.Position("ties", submodel, id); }
        public long ftietrn(string submodel, long id) { return file.Position("fties", submodel, id); }
        public long ifacetrn(string submodel, long id) { return file.Position("ifaces", submodel, id); }

        /// <summary>
        /// The id-th value (one-based) of the named array over the records. The submodel is not
        /// used: the callers ask only for the unnamed constraint arrays.
        /// </summary>
        public double[] GetTimeDataFor(string submodel, string name, long id)
        {
            return file.TimeDataFor(name, id);
        }

        /// <summary>
        /// The named array (designator or user array) at a record; empty when it is missing.
        /// </summary>
        public double[] GetAllAtRecord(string name, long rec)
        {
            return file.Values(name, rec);
        }

        /// <summary>
        /// The caller passes 0 for a real user array; the text holds all arrays alike, so the
        /// number does not change what is read.
        /// </summary>
        public double[] GetAllAtRecord(string name, long rec, int kind)
        {
            return file.Values(name, rec);
        }

        public double[] GetTimeData()
        {
            return file.Times();
        }

        public IEnumerable<double> getAllRegisterValues(long rec)
        {
            return file.Values("registers", rec);
        }

        public List<string> getThermalModels() { return new List<string>(file.ThermalModels); }
        public List<string> getFluidModels() { return new List<string>(file.FluidModels); }
        public List<string> getRegisterNames() { return new List<string>(file.RegisterNames); }

        public List<string> GetRecordNames()
        {
            return file.Records.Select(r => r.Name).ToList();
        }

        public IEnumerable<long> GetLoopctData() { return file.NamedArray("LOOPCT"); }
        public IEnumerable<long> GetLoopcoData() { return file.NamedArray("LOOPCO"); }

        public long getNamedInt(string name)
        {
            return file.NamedInts[name];
        }

        public long[] getNamedArray(string name)
        {
            return file.NamedArray(name);
        }

        public long GetNpcsrec(long rec) { return file.RecordInt("npcsrec", rec); }
        public long GetNsol(long rec) { return file.RecordInt("nsol", rec); }

        public bool GetUserArrayNames(long rec,
            List<string> realNames, List<long> realSizes, List<long> realTypes,
            List<string> intNames, List<long> intSizes, List<long> intTypes,
            List<string> charNames, List<long> charSizes, List<long> charTypes, List<long> charStrLen,
            List<string> logicalNames, List<long> logicalSizes, List<long> logicalTypes)
        {
            return file.GetUserArrayNames(rec, realNames, realSizes, realTypes, intNames, intSizes, intTypes,
                charNames, charSizes, charTypes, charStrLen, logicalNames, logicalSizes, logicalTypes);
        }

        public IEnumerable<string> GetUserStrArray(string name, long rec)
        {
            return file.Words(name, rec);
        }
    }
}
