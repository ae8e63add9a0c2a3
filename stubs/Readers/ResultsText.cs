// Stand-in for the maker's binary save-file and CSR formats, which are not known here: the parser of a
// small plain-text results file, shared by the stand-ins SinapsXNet.SindaPlotting and
// SFCSRReader.CSRReader. The layout:
//
// One entry per line, words split at blanks; blank lines and lines starting with '#' are skipped.
// Header (the lines before the first "record"):
//   ntdunits N / ntdunits2 N        packed unit codes, as UnitsData.SetFromDataset decodes them
//   sigma X / abszro X / patmos X   constants, in the file's units
//   thermal SUB / fluid SUB         a thermal or fluid submodel, listed in this order
//   nodes|conductors|lumps|paths|ties|fties|ifaces SUB ID...
//                                   the ids of one item kind in a submodel. Over all lines of a kind,
//                                   this order gives an item's one-based position (the *trn value),
//                                   that is its place in the per-record arrays of that kind
//   registers NAME...               register names
//   int NAME N                      a named integer (NNOD, ...)
//   array NAME N...                 a named integer array (LOOPCT and LOOPCO, one per record; FLONUM, ...)
//   userarray NAME KIND TYPE        a user array: KIND is real, int, char or logical, TYPE its type
//                                   code (numbered as UDFAType); its values are given per record
// Then the records, each one starting with
//   record NUMBER TIME [NAME...]    record number, solution time and optional record name
// and followed by lines NAME V..., one array per designator or user array (T, Q, C, G, TL, PL, FR,
// Constraint, Reliability, a user array's name, ...), among them
//   registers V...                  the register values, in the order of the names
//   nsol N / npcsrec N              the record's NSOL and PCS record number (0 when absent)
// A char user array holds one word per string, a logical one 0 or 1 per value.
//
// Example:
//   ntdunits 111111110
//   ntdunits2 111
//   sigma 5.670374e-8
//   abszro 0
//   patmos 101325
//   thermal MAIN
//   nodes MAIN 1 2
//   record 1 0
//   T 300 310
//   record 2 60
//   T 305 320
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Readers
{
    /// <summary>
    /// One results file read whole into memory.
    /// </summary>
    internal class ResultsText
    {
        internal class UserArray
        {
            internal string Name;
            internal string Kind;
            internal long Type;
        }

        internal class Record
        {
            internal long Number;
            internal double Time;
            internal string Name;
            internal Dictionary<string, string[]> Arrays = new Dictionary<string, string[]>();
        }

        internal long NtdUnits, NtdUnits2;
        internal double Sigma, Abszro, Patmos;
        internal List<string> ThermalModels = new List<string>();
        internal List<string> FluidModels = new List<string>();
        internal List<string> RegisterNames = new List<string>();
        internal Dictionary<string, long> NamedInts = new Dictionary<string, long>();
        internal Dictionary<string, long[]> NamedArrays = new Dictionary<string, long[]>();
        internal List<UserArray> UserArrays = new List<UserArray>();
        internal List<Record> Records = new List<Record>();
        private readonly Dictionary<string, List<KeyValuePair<string, long>>> items = new Dictionary<string, List<KeyValuePair<string, long>>>();

        private static readonly string[] itemKinds = { "nodes", "conductors", "lumps", "paths", "ties", "fties", "ifaces" };

        internal static ResultsText Read(string path)
        {
            var file = new ResultsText();
            foreach (var kind in itemKinds)
                file.items[kind] = new List<KeyValuePair<string, long>>();

            Record record = null;
            foreach (var line in File.ReadAllLines(path))
            {
                var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#"))
                    continue;

                var key = words[0];
                var rest = words.Skip(1).ToArray();
                if (key == "record")
                {
                    record = new Record { Number = Int(rest[0]), Time = Real(rest[1]), Name = string.Join(" ", rest.Skip(2)) };
                    file.Records.Add(record);
                }
                else if (record != null)
                    record.Arrays[key] = rest;
                else if (file.items.ContainsKey(key))
                    file.items[key].AddRange(rest.Skip(1).Select(id => new KeyValuePair<string, long>(rest[0], Int(id))));
                else
                    switch (key)
                    {
                        case "ntdunits": file.NtdUnits = Int(rest[0]); break;
                        case "ntdunits2": file.NtdUnits2 = Int(rest[0]); break;
                        case "sigma": file.Sigma = Real(rest[0]); break;
                        case "abszro": file.Abszro = Real(rest[0]); break;
                        case "patmos": file.Patmos = Real(rest[0]); break;
                        case "thermal": file.ThermalModels.Add(rest[0]); break;
                        case "fluid": file.FluidModels.Add(rest[0]); break;
                        case "registers": file.RegisterNames.AddRange(rest); break;
                        case "int": file.NamedInts[rest[0]] = Int(rest[1]); break;
                        case "array": file.NamedArrays[rest[0]] = rest.Skip(1).Select(Int).ToArray(); break;
                        case "userarray": file.UserArrays.Add(new UserArray { Name = rest[0], Kind = rest[1], Type = Int(rest[2]) }); break;
                        default: throw new FormatException($"Unknown keyword '{key}' in '{path}'.");
                    }
            }

            return file;
        }

        private static long Int(string word)
        {
            return long.Parse(word, CultureInfo.InvariantCulture);
        }

        private static double Real(string word)
        {
            return double.Parse(word, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The ids of one item kind in a submodel, in file order; empty for an unknown submodel.
        /// </summary>
        internal long[] IdsIn(string kind, string submodel)
        {
            return items[kind].Where(p => p.Key == submodel).Select(p => p.Value).ToArray();
        }

        /// <summary>
        /// One-based position of an item among all items of its kind; 0 when it is not in the file.
        /// </summary>
        internal long Position(string kind, string submodel, long id)
        {
            return items[kind].FindIndex(p => p.Key == submodel && p.Value == id) + 1;
        }

        internal long[] RecordNumbers()
        {
            return Records.Select(r => r.Number).ToArray();
        }

        internal double[] Times()
        {
            return Records.Select(r => r.Time).ToArray();
        }

        /// <summary>
        /// The words of the named array at a record; empty when the record or the array is missing.
        /// </summary>
        internal string[] Words(string name, long recordNum)
        {
            var record = Records.Find(r => r.Number == recordNum);
            string[] words;
            if (record == null || !record.Arrays.TryGetValue(name, out words))
                return new string[0];
            return words;
        }

        internal double[] Values(string name, long recordNum)
        {
            return Words(name, recordNum).Select(Real).ToArray();
        }

        internal long RecordInt(string name, long recordNum)
        {
            return Words(name, recordNum).Select(Int).FirstOrDefault();
        }

        internal long[] NamedArray(string name)
        {
            long[] values;
            return NamedArrays.TryGetValue(name, out values) ? values : new long[0];
        }

        /// <summary>
        /// The value at a one-based position of the named array, over the records that hold it.
        /// </summary>
        internal double[] TimeDataFor(string name, long position)
        {
            return Records
                .Where(r => r.Arrays.ContainsKey(name) && r.Arrays[name].Length >= position)
                .Select(r => Real(r.Arrays[name][position - 1]))
                .ToArray();
        }

        /// <summary>
        /// Fills, per kind, the names, sizes and type codes of the user arrays held at a record; for
        /// char arrays also the length of their longest string. False when there is no such record.
        /// </summary>
        internal bool GetUserArrayNames(long recordNum,
            List<string> realNames, List<long> realSizes, List<long> realTypes,
            List<string> intNames, List<long> intSizes, List<long> intTypes,
            List<string> charNames, List<long> charSizes, List<long> charTypes, List<long> charStrLen,
            List<string> logicalNames, List<long> logicalSizes, List<long> logicalTypes)
        {
            var record = Records.Find(r => r.Number == recordNum);
            if (record == null)
                return false;

            foreach (var array in UserArrays.Where(a => record.Arrays.ContainsKey(a.Name)))
            {
                var words = record.Arrays[array.Name];
                switch (array.Kind)
                {
                    case "real": realNames.Add(array.Name); realSizes.Add(words.Length); realTypes.Add(array.Type); break;
                    case "int": intNames.Add(array.Name); intSizes.Add(words.Length); intTypes.Add(array.Type); break;
                    case "char":
                        charNames.Add(array.Name); charSizes.Add(words.Length); charTypes.Add(array.Type);
                        charStrLen.Add(words.Select(w => (long)w.Length).DefaultIfEmpty(0).Max());
                        break;
                    case "logical": logicalNames.Add(array.Name); logicalSizes.Add(words.Length); logicalTypes.Add(array.Type); break;
                    default: throw new FormatException($"Unknown user array kind '{array.Kind}'.");
                }
            }

            return true;
        }
    }
}
