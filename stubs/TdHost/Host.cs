// Stand-in for the host: the CAD program running the add-on's ITdCommander server, which is not
// rebuilt here. It keeps a drawing in memory and answers the ITdCommander operations through one
// dispatch by operation name, so the library's own code runs in-process (INPROCESS):
// - objects pass by value as over the service (a DataContractSerializer round trip), so a change
//   reaches the host only through Update()/Set*;
// - entities are kept by handle, named objects by name (and group): Create* stores a default object
//   of the created type under a new handle, Get*(key) returns a copy, Get*s lists that kind, Set*(x)
//   stores and returns it, Delete*/Remove*/DeleteEntity remove, Rename* renames; logic objects are
//   also reached by index;
// - preferences, drawing units, UCS, case-set manager options, notes and tolerances are stored
//   single objects;
// - DbIterator* walks the stored entities, tdCom* symbol commands act on the symbols, domains and
//   the selection hold connections, the progress bar and user break keep what the host would show;
// - other operations (graphics, views, printing, runs) succeed.
// It runs no solver.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;
using OpenTDv63;
using OpenTDv63.Internal.Communication;
using OpenTDv63.PostProcessing;

namespace TdHost
{
    public class Host : RealProxy
    {
        class Entry { public string Kind; public object Obj; }
        class Domain { public string Name { get; set; } public int Type; public List<Connection> Items; }
        class Refused : Exception { public Refused(string m) : base(m) { } }

        static readonly string[] Verbs = { "Create", "Get", "Set", "Delete", "Remove", "Rename" };
        static readonly object NotHandled = new object();

        readonly List<Entry> store = new List<Entry>();
        readonly Dictionary<string, object> singles = new Dictionary<string, object>();
        readonly List<Queue<DbObject>> iterators = new List<Queue<DbObject>>();
        List<string> selection = new List<string>();
        int nextHandle = 0x100;
        bool breakEnabled, escPressed;

        public string ProgressTitle { get; private set; }
        public int Progress { get; private set; }
        public bool ProgressVisible { get; private set; }

        public Host() : base(typeof(ITdCommander))
        {
            // The version is fixed text here, where the host reports its real version; the working
            // directory is the process's own at construction.
            singles["ThermalDesktopVersion"] = "in-memory host stand-in";
            singles["CurrentWorkingDirectory"] = Environment.CurrentDirectory;
            store.Add(new Entry { Kind = "Layer", Obj = new LayerData { Handle = NewHandle(), Name = "0", Current = true } });
        }

        /// <summary>The host's ITdCommander, to hand to new ThermalDesktop(commander).</summary>
        public ITdCommander Commander { get { return (ITdCommander)GetTransparentProxy(); } }

        /// <summary>The user presses Esc: the next BreakRequested answers true if breaks are enabled.</summary>
        public void PressEscape() { lock (store) escPressed = true; }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var m = (MethodInfo)call.MethodBase;
            var args = call.Args;
            object ret;
            try
            {
                lock (store) ret = Dispatch(m, args);
            }
            catch (Refused e)
            {
                if (m.ReturnType != typeof(StatusData))
                    return new ReturnMessage(new FaultException(e.Message), call);
                ret = new StatusData { Message = e.Message };
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
            return new ReturnMessage(ret, args, args.Length, call.LogicalCallContext, call);
        }

        object Dispatch(MethodInfo m, object[] args)
        {
            string n = m.Name;
            var ps = m.GetParameters();
            int o = Array.FindIndex(ps, p => p.IsOut);
            Type t = o >= 0 ? ps[o].ParameterType.GetElementType() : m.ReturnType;
            var ins = ps.Where(p => !p.IsOut).ToList();
            var keys = ins.Select(p => args[p.Position]).Where(a => a is string || a is SubmodelNameData).Select(a => a.ToString()).ToList();

            object r = Special(n, args, keys);
            if (r == NotHandled)
                r = Generic(n, t, ins, args, keys);
            if (o >= 0)
                args[o] = r;
            if (m.ReturnType == typeof(StatusData))
                return new StatusData { Success = true };
            if (m.ReturnType == typeof(bool) && !(r is bool))
                return true;
            return o >= 0 || m.ReturnType == typeof(void) ? null : r;
        }

        object Special(string n, object[] args, List<string> keys)
        {
            switch (n)
            {
                // Always true here, whatever happened before, while the host answers whether the
                // connection is actually up; GetMainWindow gives null because there is no window.
                case "IsConnected": return true;
                case "GetMainWindow": return null;
                case "tdComSetSymbol":
                    // The command text is split once, at the first blank or '=', so "X = 2" and "X
                    // 2" both store the text "2" under symbol X; nothing checks the value.
                    var p = keys[0].Trim().Split(new[] { ' ', '=' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    var symbol = (SymbolData)(Find("Symbol", p.Take(1)) ?? Add("Symbol", new SymbolData { _n = p[0] }).Obj);
                    symbol.Value = p.Length > 1 ? p[1].Trim() : string.Empty;
                    return null;
                // Gives back the stored text as it is: no expression is evaluated here, unlike the
                // host, so a symbol set to "2*X" reads back as "2*X" rather than a number.
                case "tdComGetEvaluatedSymbol":
                    return ((SymbolData)Find("Symbol", new[] { keys[0].Trim() }) ?? throw new Refused("No symbol named " + keys[0])).Value;
                case "ProgressBar_SetTitle": ProgressTitle = keys[0]; return null;
                case "ProgressBar_SetProgress": Progress = (int)args[0]; return null;
                case "ProgressBar_Show": ProgressVisible = true; return null;
                case "ProgressBar_Hide": ProgressVisible = false; return null;
                case "UserBreak_Enable": breakEnabled = true; return null;
                case "UserBreak_Disable": breakEnabled = false; return null;
                case "UserBreak_BreakRequested":
                    bool requested = breakEnabled && escPressed;
                    escPressed = false;
                    return requested;
                case "DbIteratorCreate":
                    var walk = store.Select(e => e.Obj).OfType<DbObject>().Where(d => !string.IsNullOrEmpty(d.TypeName)
                        && !((bool)args[4] && d.TypeName.StartsWith("AcDb"))).Select(d => new DbObject(d.Handle) { TypeName = d.TypeName });
                    iterators.Add(new Queue<DbObject>((bool)args[0] ? walk : walk.Reverse()));
                    return iterators.Count - 1;
                case "DbIteratorDone": return iterators[(int)args[1]].Count == 0;
                case "DbIteratorStep": iterators[(int)args[0]].Dequeue(); return null;
                case "DbIteratorDbObject": return Clone(iterators[(int)args[1]].Peek(), null);
                case "DbIteratorsDelete": iterators.Clear(); return null;
                case "GetRcLogicTypes": return Logic().Select(l => l.Type).ToList();
                case "CreateDomain":
                    store.RemoveAll(e => e.Kind == "Domain" && NameOf(e.Obj) == keys[0]);
                    return Add("Domain", new Domain { Name = keys[0], Type = (int)args[1], Items = (List<Connection>)Clone(args[2], null) });
                case "GetDomainNames":
                    var domains = store.Select(e => e.Obj).OfType<Domain>().ToList();
                    args[1] = domains.Select(d => d.Name).ToList();
                    args[2] = domains.Select(d => d.Type).ToList();
                    return domains.Select(d => "%" + d.Name).ToList();
                case "GetDomainNodes":
                    return DomainOf(keys[0]).Items.Select(c => Find(null, new[] { c.Handle })).OfType<RcNodeData>()
                        .Select(x => (RcNodeData)Clone(x, typeof(RcNodeData))).ToList();
                case "GetDomain":
                case "GetAnysetDomain":
                    args[2] = DomainOf(keys[0]).Items.Select(c => TypeNameOf(c.Handle)).ToList();
                    return Clone(DomainOf(keys[0]).Items, null);
                case "Select": selection = new List<string>((List<string>)args[0]); return null;
                case "ClearSelection": selection.Clear(); return null;
                case "GetSelection": return selection.Select(h => new EntityDescriptor(TypeNameOf(h), h)).ToList();
                case "GetEntityTypes":
                    return ((List<string>)args[0]).Where(h => Find(null, new[] { h }) != null).Select(h => new EntityDescriptor(TypeNameOf(h), h)).ToList();
                case "GetCurrentDataset":
                    return Clone(Find("Dataset", new[] { (string)Single("CurrentDataset", typeof(string)) }) ?? throw new Refused("No current dataset"), typeof(Dataset));
                case "RunCaseSet": return Find("CaseSet", keys) ?? throw new Refused("No case set " + string.Join(" ", keys));
                // Only the new path is kept; no drawing file is written, unlike the host's SaveAs.
                case "SaveAs": singles["CurrentDwgPathname"] = keys[0]; return null;
                case "OpenOpticalPropDB":
                // Only the path is kept, under a key built from the name, so "OpenThermoPropDB"
                // stores "ThermoPropDBPathname"; no property database is opened or read, unlike
                // the host.
                case "OpenThermoPropDB": singles[n.Substring(4) + "Pathname"] = keys[0]; return null;
                case "AddNodeCorrespondence":
                    var map = (Dictionary<string, List<string>>)Single("NodeCorrespondenceMap", typeof(Dictionary<string, List<string>>));
                    if (!map.ContainsKey(args[0].ToString())) map[args[0].ToString()] = new List<string>();
                    map[args[0].ToString()].Add(args[1].ToString());
                    return singles["NodeCorrespondenceMap"] = map;
                case "TransformBy":
                    // Only a matrix per handle is kept, the new transform times the old one, which
                    // begins as a default Matrix3d; the entity's geometry is not moved, as it
                    // would be in the host.
                    singles["Transform " + keys[0]] = (Matrix3d)args[1] * (Matrix3d)Single("Transform " + keys[0], typeof(Matrix3d));
                    return null;
                case "GetLocalToWorldTransformation":
                    if (Find(null, keys) == null) throw new Refused("No entity with handle " + keys[0]);
                    return Single("Transform " + keys[0], typeof(Matrix3d));
            }
            if (n.StartsWith("Get") && n.EndsWith("Domain"))
                return Clone(DomainOf(keys[0]).Items, null);
            return NotHandled;
        }

        object Generic(string n, Type t, List<ParameterInfo> ins, object[] args, List<string> keys)
        {
            string verb = Verbs.FirstOrDefault(v => n.StartsWith(v)), kind = null;
            if (verb != null) kind = n.Substring(verb.Length);
            else if ((verb = Verbs.FirstOrDefault(v => n.EndsWith(v))) != null) kind = n.Substring(0, n.Length - verb.Length);
            switch (verb)
            {
                case "Create": return Create(kind, t, ins, args);
                case "Get": return Get(n, kind, t, ins.Count > 0 ? args[ins[0].Position] : null, keys);
                case "Set": return ins.Count == 0 ? Single(kind, t) : Set(kind, t, ins[0].ParameterType, args[ins[0].Position]);
                case "Delete":
                case "Remove":
                    var gone = store.Where(e => e.Kind == kind && Matches(e.Obj, keys)).ToList();
                    if (gone.Count == 0) gone = store.Where(e => HandleOf(e.Obj) == keys[0]).ToList();
                    if (gone.Count == 0) throw new Refused("No " + kind + " " + string.Join(" ", keys));
                    store.RemoveAll(gone.Contains);
                    return null;
                case "Rename":
                    int half = keys.Count / 2;
                    var entry = store.FirstOrDefault(e => e.Kind == kind && Matches(e.Obj, keys.Take(half)))
                        ?? throw new Refused("No " + kind + " " + string.Join(" ", keys.Take(half)));
                    var pair = entry.Obj as Tuple<string, string>;
                    if (pair != null) entry.Obj = Tuple.Create(keys[half], pair.Item2);
                    else SetName(entry.Obj, keys[half]);
                    if (half > 1) entry.Obj.GetType().GetProperty("GroupName").SetValue(entry.Obj, keys[half + 1]);
                    return null;
            }
            // An operation that no branch above matches does nothing here: a string result comes
            // back empty and any other result null, which Dispatch turns into true for bool and
            // success for StatusData.
            return t == typeof(string) ? string.Empty : null;
        }

        object Create(string kind, Type t, List<ParameterInfo> ins, object[] args)
        {
            object x;
            bool fromArgs = t == typeof(StatusData) || t == typeof(void);
            bool named = fromArgs || ins.Any(p => p.Name == "name" || p.Name == "caseSensitiveName");
            if (fromArgs)
                x = ins.Count == 1 ? Clone(args[ins[0].Position], ins[0].ParameterType) : Tuple.Create(Arg(args, ins, 0), Arg(args, ins, 1));
            else
            {
                x = NewOf(t);
                foreach (var p in ins.Where(p => args[p.Position] != null))
                    Apply(x, p.Name, Clone(args[p.Position], null));
                var dataset = x as Dataset;
                if (dataset != null)
                    ((AdditionalDatasetInfo)dataset.AdditionalInfo.GetDatasetReader(dataset.SourceType))._pathname = (string)args[1];
            }
            var handle = x.GetType().GetProperty("Handle");
            if (handle != null && string.IsNullOrEmpty((string)handle.GetValue(x)))
                handle.SetValue(x, NewHandle());
            if (x is TdDbEntityData)
                ((TdDbEntityData)x).TypeName = ((ITdDerived)x).TdClassName ?? HostClassName(kind);
            if (x is Tuple<string, string>)
                store.RemoveAll(e => e.Kind == kind && NameOf(e.Obj) == NameOf(x));
            if (named && NameOf(x) != null && store.Any(e => e.Kind == kind && NameOf(e.Obj) == NameOf(x) && GroupOf(e.Obj) == GroupOf(x)))
                throw new Refused(kind + " '" + NameOf(x) + "' already exists");
            Add(kind, x);
            return t.IsInstanceOfType(x) ? Clone(x, t) : null;
        }

        static string Arg(object[] args, List<ParameterInfo> ins, int i) { return (string)args[ins[i].Position]; }

        object Get(string n, string kind, Type t, object first, List<string> keys)
        {
            if (first is int)
            {
                var logic = Logic();
                if ((int)first < 0 || (int)first >= logic.Count) throw new Refused("No logic object at index " + first);
                return Clone(logic[(int)first], t);
            }
            if (keys.Count > 0)
                return Clone(Find(kind, keys) ?? throw new Refused("No " + kind + " " + string.Join(" ", keys)), t);
            if (singles.ContainsKey(kind) || !t.IsGenericType || t.GetGenericTypeDefinition() != typeof(List<>))
                return Single(kind, t);
            var list = (IList)Activator.CreateInstance(t);
            foreach (var e in store.Where(e => n == "Get" + e.Kind + "s" || n == "Get" + e.Kind + "es"))
                list.Add(Clone(e.Obj, t.GetGenericArguments()[0]));
            return list;
        }

        object Set(string kind, Type t, Type declared, object x)
        {
            if (x is string || (HandleOf(x) == null && x.GetType().GetProperty("Name") == null))
                return singles[kind] = Clone(x, declared);
            var entry = store.FirstOrDefault(e => e.Kind == kind && SameKey(e.Obj, x));
            if (entry == null)
            {
                if (!string.IsNullOrEmpty(HandleOf(x))) throw new Refused("No " + kind + " with handle " + HandleOf(x));
                entry = Add(kind, null);
            }
            var stored = Clone(x, declared);
            var old = entry.Obj as DbObject;
            if (old != null && string.IsNullOrEmpty(((DbObject)stored).TypeName))
                ((DbObject)stored).TypeName = old.TypeName;
            entry.Obj = stored;
            return t.IsInstanceOfType(stored) ? Clone(stored, t) : null;
        }

        object Single(string kind, Type t)
        {
            object x;
            if (!singles.TryGetValue(kind, out x))
                singles[kind] = x = NewOf(t);
            return Clone(x, t);
        }

        static object NewOf(Type t)
        {
            if (t == typeof(string)) return string.Empty;
            var x = Activator.CreateInstance(t);
            var options = x as CaseSetManagerOptions;
            if (options != null) options.BatchControl = new BatchControl();
            return x;
        }

        static void Apply(object x, string param, object value)
        {
            if (param == "name" || param == "caseSensitiveName") { SetName(x, value.ToString()); return; }
            Func<string, string> bare = s => s.Replace("_SI", "").Replace("Values", "");
            var props = x.GetType().GetProperties().Where(q => q.GetSetMethod() != null).ToList();
            var prop = props.FirstOrDefault(q => bare(q.Name).Equals(bare(param), StringComparison.OrdinalIgnoreCase))
                ?? props.FirstOrDefault(q => q.Name.EndsWith(param, StringComparison.OrdinalIgnoreCase));
            var list = value as IList;
            if (prop == null) return;
            if (prop.PropertyType.IsInstanceOfType(value)) prop.SetValue(x, value);
            else if (list != null && list.Count > 0 && prop.PropertyType.IsInstanceOfType(list[0])) prop.SetValue(x, list[0]);
            else if (prop.PropertyType.GetConstructor(new[] { value.GetType() }) != null) prop.SetValue(x, Activator.CreateInstance(prop.PropertyType, value));
        }

        /// <summary>By value, as over the service: a serializer round trip, read back as the declared type.</summary>
        static object Clone(object x, Type declared)
        {
            if (x == null || x is string || x.GetType().IsPrimitive || x.GetType().IsEnum) return x;
            var writer = new DataContractSerializer(x.GetType());
            using (var stream = new MemoryStream())
            {
                writer.WriteObject(stream, x);
                stream.Position = 0;
                var xml = XmlReader.Create(stream);
                xml.MoveToContent();
                bool other = declared != null && declared != typeof(object) && !declared.IsAbstract && declared != x.GetType()
                    && (declared.IsInstanceOfType(x) || x.GetType().IsAssignableFrom(declared));
                return (other ? new DataContractSerializer(declared, xml.LocalName, xml.NamespaceURI) : writer).ReadObject(xml);
            }
        }

        Entry Add(string kind, object x)
        {
            var e = new Entry { Kind = kind, Obj = x };
            store.Add(e);
            return e;
        }

        object Find(string kind, IEnumerable<string> keys)
        {
            var e = store.FirstOrDefault(s => (kind == null || s.Kind == kind) && Matches(s.Obj, keys));
            return e == null ? null : e.Obj;
        }

        Domain DomainOf(string name)
        {
            return (Domain)Find("Domain", new[] { name.TrimStart('%') }) ?? throw new Refused("No domain " + name);
        }

        List<LogicObject> Logic() { return store.Select(e => e.Obj).OfType<LogicObject>().ToList(); }

        string TypeNameOf(string handle) { var d = Find(null, new[] { handle }) as DbObject; return d == null ? string.Empty : d.TypeName; }

        string NewHandle() { return (nextHandle++).ToString("X"); }

        static bool Matches(object x, IEnumerable<string> keys)
        {
            var k = keys.ToList();
            return (HandleOf(x) == k[0] || NameOf(x) == k[0]) && (k.Count < 2 || GroupOf(x) == null || GroupOf(x) == k[1]);
        }

        static bool SameKey(object a, object b)
        {
            return !string.IsNullOrEmpty(HandleOf(b)) ? HandleOf(a) == HandleOf(b) : NameOf(a) == NameOf(b) && GroupOf(a) == GroupOf(b);
        }

        static string Prop(object x, string name)
        {
            var p = x == null ? null : x.GetType().GetProperty(name);
            return p == null ? null : p.GetValue(x) as string;
        }

        static string HandleOf(object x) { return Prop(x, "Handle"); }
        static string GroupOf(object x) { return Prop(x, "GroupName"); }
        static string NameOf(object x) { var p = x as Tuple<string, string>; return p != null ? p.Item1 : Prop(x, "Name"); }

        static void SetName(object x, string name)
        {
            var p = x.GetType().GetProperty("_n") ?? x.GetType().GetProperty("Name");
            if (p != null && p.GetSetMethod() != null) p.SetValue(x, name);
        }

        /// <summary>The host's class name for an entity kind, as DbIterator reads TypeName.</summary>
        static string HostClassName(string kind)
        {
            var names = new Dictionary<string, string> { { "PressureLoad", "RcPressure" }, { "FkLocator", "RcFk" },
                { "SolidBrick", "RcFdBrick" }, { "Polyline3d", "AcDb3dPolyline" }, { "AcEllipse", "AcDbEllipse" },
                { "FEMeshImporter", "TdFiniteElementMeshImporter" } };
            if (names.ContainsKey(kind)) return names[kind];
            if (new[] { "Arc", "Circle", "Helix", "Line", "Polyline", "Spline" }.Contains(kind)) return "AcDb" + kind;
            if (kind.StartsWith("Linear")) return "Rc" + kind + "2";
            if (kind.StartsWith("Solid")) return "RcFd" + kind;
            return kind.StartsWith("Rc") || kind.StartsWith("Td") ? kind : "Rc" + kind;
        }
    }
}
