// Stand-in for the maker's save-file reader SinapsXNet.SindaPlotting, whose binary format is not known
// here: it reads the plain-text results file described in ResultsText.cs. Only the members the
// project calls.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Readers;

namespace SinapsXNet
{
    /// <summary>
    /// Reads one open results file; getAllAtRecord fills the buffer that getXArray returns.
    /// </summary>
    public class SindaPlotting
    {
        private ResultsText file;
        private string openPath;
        private double[] xArray = new double[0];

        public void reinitCalcs()
        {
            xArray = new double[0];
        }

        /// <summary>
        /// Opens the file at path; 0 when there is none. The mode ("PC") does not change how the
        /// text is read.
        /// </summary>
        public int reOpen(string path, string mode)
        {
            if (!File.Exists(path))
                return 0;
            file = ResultsText.Read(path);
            openPath = path;
            return 1;
        }

        public void closeSaveFile()
        {
            file = null;
            openPath = null;
        }

        /// <summary>
        /// The members taking a path read that file: the open one, or else the file read anew.
        /// </summary>
        private ResultsText At(string path)
        {
            return path == openPath ? file : ResultsText.Read(path);
        }

        public long ntdunits { get { return file.NtdUnits; } }
        public long ntdunits2 { get { return file.NtdUnits2; } }
        public double sigma { get { return file.Sigma; } }
        public double abszro { get { return file.Abszro; } }
        public double patmos { get { return file.Patmos; } }

        /// <summary>
        /// Reads the named array at a record into the buffer and returns its word count.
        /// </summary>
        public long getAllAtRecord(string name, long rec)
        {
            xArray = file.Values(name, rec);
            return xArray.Length;
        }

        public double[] getXArray()
        {
            return xArray;
        }

        public void get_registerDataAtRecord(string path, string mode, long rec, StringCollection titles, List<double> values)
        {
            var at = At(path);
            titles.AddRange(at.RegisterNames.ToArray());
            values.AddRange(at.Values("registers", rec));
        }

        /// <summary>
        /// The id-th value (one-based) of the named array over the records. The submodel is not
        /// used: the callers ask only for the unnamed constraint and reliability arrays.
        /// </summary>
        public double[] getTimeDataFor(string submodel, string name, long id)
        {
            return file.TimeDataFor(name, id);
        }

        public IEnumerable<long> getIntYArray()
        {
            return file.RecordNumbers();
        }

        public double[] getDoubleTime()
        {
            return file.Times();
        }

        public StringCollection getThermalModels()
        {
            return Collection(file.ThermalModels);
        }

        public StringCollection getFluidModels()
        {
            return Collection(file.FluidModels);
        }

        public StringCollection getRegisterNames()
        {
            return Collection(file.RegisterNames);
        }

        private static StringCollection Collection(List<string> names)
        {
            var collection = new StringCollection();
            collection.AddRange(names.ToArray());
            return collection;
        }

        public List<string> GetRecordNames()
        {
            return file.Records.Select(r => r.Name).ToList();
        }

        public long[] nodesIn(string submodel) { return file.IdsIn("nodes", submodel); }
        public long[] conductorsIn(string submodel) { return file.IdsIn("conductors", submodel); }
        public long[] lumpsIn(string submodel) { return file.IdsIn("lumps", submodel); }
        public long[] pathsIn(string submodel) { return file.IdsIn("paths", submodel); }
        public long[] tiesIn(string submodel) { return file.IdsIn("ties", submodel); }
        public long[] ftiesIn(string submodel) { return file.IdsIn("fties", submodel); }
        public long[] ifacesIn(string submodel) { return file.IdsIn("ifaces", submodel); }

        public long nodtrn(string submodel, long id) { return file.Position("nodes", submodel, id); }
        public long condtrn(string submodel, long id) { return file.Position("conductors", submodel, id); }
        public long lmptrn(string submodel, long id) { return file.Position("lumps", submodel, id); }
        public long pthtrn(string submodel, long id) { return file.Position("paths", submodel, id); }
        public long tietrn(string submodel, long id) { return file.Position("ties", submodel, id); }
        public long ftietrn(string submodel, long id) { return file.Position("fties", submodel, id); }
        public long ifacetrn(string submodel, long id) { return file.Position("ifaces", submodel, id); }

        public long get_nsol(string path, long rec)
        {
            return At(path).RecordInt("nsol", rec);
        }

        public long get_npcsrec(string path, long rec)
        {
            return At(path).RecordInt("npcsrec", rec);
        }

        /// <summary>
        /// Adds the LOOPCT array to fill and returns how many values it added.
        /// </summary>
        public int get_getLoopctData(string path, List<long> fill)
        {
            var values = At(path).NamedArray("LOOPCT");
            fill.AddRange(values);
            return values.Length;
        }

        public int get_getLoopcoData(string path, List<long> fill)
        {
            var values = At(path).NamedArray("LOOPCO");
            fill.AddRange(values);
            return values.Length;
        }

        public long getNamedInt(string name)
        {
            return file.NamedInts[name];
        }

        public long[] getNamedArray(string name)
        {
            return file.NamedArray(name);
        }

        public bool GetUserArrayNames(long rec,
            List<string> realNames, List<long> realSizes, List<long> realTypes,
            List<string> intNames, List<long> intSizes, List<long> intTypes,
            List<string> charNames, List<long> charSizes, List<long> charTypes, List<long> charStrLen,
            List<string> logicalNames, List<long> logicalSizes, List<long> logicalTypes)
        {
            return file.GetUserArrayNames(rec, realNames, realSizes, realTypes, intNames, intSizes, intTypes,
                charNames, charSizes, charTypes, charStrLen, logicalNames, logicalSizes, logicalTypes);
        }

        public double[] getUserArray(long rec, string name)
        {
            return file.Values(name, rec);
        }

        public long[] getIntUserArray(long rec, string name)
        {
            return file.Values(name, rec).Select(v => (long)v).ToArray();
        }

        public StringCollection getCharUserArray(long rec, string name)
        {
            var collection = new StringCollection();
            collection.AddRange(file.Words(name, rec));
            return collection;
        }

        public long[] getLogicalUserArray(long rec, string name)
        {
            return getIntUserArray(rec, name);
        }
    }
}
