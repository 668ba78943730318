// Stand-in for the Grasshopper host: loads an add-in assembly the way Grasshopper does (assembly info,
// component proxies, upgraders) and runs a script against it.
//
//   GrasshopperHost.exe <add-in.dll|.gha> [script]     (no script: list the add-in's components)
//
// Script lines (# starts a comment; arguments are separated by blanks, "quoted" arguments may hold blanks):
//   units <UnitSystem>                          units of the Rhino document (default Meters)
//   component <id> <class or name> [<unit>]     place a component; a switcher component can start in another unit
//   set <id> <input> <value>...                 the input's own values (one argument per item):
//                                               numbers, text, booleans, points "x,y,z",
//                                               curves "x,y,z x,y,z ..." (a line or polyline),
//                                               surfaces "surface x,y,z x,y,z x,y,z [x,y,z]" (corners)
//   wire <id> <output> <id> <input>             connect an output to an input
//   solve [<id>...]                             solve all components, or the given ones (after what feeds them)
//   print <id> [<output>]                       show outputs and runtime messages
//   expect <id> <output> <text>                 the output's items, joined with "; ", must equal text
//   expect-count <id> <output> <n>              the output must hold n items
//   expect-message <id> <Blank|Remark|Warning|Error> <text>   a runtime message of that level must contain text
//   expect-no-errors <id>                       the component must have no error message
// ${NAME:-default} in a line is replaced by the environment variable NAME (or the default).
// The exit code is the number of failed expectations (2 for a script error).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace GrasshopperHost
{
    public static class Program
    {
        static readonly Dictionary<string, IGH_Component> components = new Dictionary<string, IGH_Component>();
        static int failures;
        static int passes;

        public static int Main(string[] args)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: GrasshopperHost <add-in.dll> [script]");
                return 2;
            }

            // Only the assembly named on the command line is loaded, whereas Grasshopper loads
            // every add-in it finds in its component folders when it starts.
            Assembly addIn = Assembly.LoadFrom(Path.GetFullPath(args[0]));
            var server = Instances.ComponentServer;
            server.LoadAssembly(addIn);
            foreach (var library in server.Libraries)
                Console.WriteLine($"Loaded {library.Name} {library.Id} by {library.AuthorName}: {server.ObjectProxies.Count} objects, {server.Upgraders.Count} upgraders");
            foreach (var error in server.LoadingErrors)
                Console.WriteLine($"Loading error: {error}");

            if (args.Length < 2)
            {
                // Without a script the components are printed as text, sorted by category,
                // subcategory and name, where Grasshopper shows them as tabs and panels on its
                // ribbon.
                foreach (var p in server.ObjectProxies.OrderBy(p => p.Category).ThenBy(p => p.SubCategory).ThenBy(p => p.Name))
                    Console.WriteLine($"{p.Category} / {p.SubCategory} / {p.Name} [{p.Type.Name}] {p.Guid}");
                return 0;
            }

            int lineNo = 0;
            try
            {
                foreach (string raw in File.ReadAllLines(args[1]))
                {
                    lineNo++;
                    var tokens = Tokenize(Expand(raw));
                    if (tokens.Count == 0) continue;
                    Run(tokens);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Script error at line {lineNo}: {(ex.InnerException ?? ex).Message}");
                return 2;
            }
            Console.WriteLine($"{passes} passed, {failures} failed");
            return failures;
        }

        /// <summary>Replaces ${NAME:-default} with the environment variable NAME, or the default when it is unset.</summary>
        static string Expand(string line) =>
            System.Text.RegularExpressions.Regex.Replace(line, @"\$\{(\w+)(?::-([^}]*))?\}", m =>
                Environment.GetEnvironmentVariable(m.Groups[1].Value) ?? m.Groups[2].Value);

        static List<string> Tokenize(string line)
        {
            var tokens = new List<string>();
            var current = new StringBuilder();
            bool quoted = false, any = false;
            foreach (char c in line)
            {
                if (c == '#' && !quoted) break;
                if (c == '"') { quoted = !quoted; any = true; continue; }
                if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (any) { tokens.Add(current.ToString()); current.Clear(); any = false; }
                    continue;
                }
                current.Append(c); any = true;
            }
            if (any) tokens.Add(current.ToString());
            return tokens;
        }

        static GH_Document Document => Instances.ActiveCanvas.Document;

        static void Run(List<string> t)
        {
            switch (t[0])
            {
                case "units":
                    Rhino.RhinoDoc.ActiveDoc.ModelUnitSystem = (Rhino.UnitSystem)Enum.Parse(typeof(Rhino.UnitSystem), t[1], true);
                    break;
                case "component":
                    {
                        var proxy = Instances.ComponentServer.ObjectProxies.FirstOrDefault(p => p.Type.Name == t[2])
                                    ?? Instances.ComponentServer.ObjectProxies.FirstOrDefault(p => p.Name == t[2] && !p.Obsolete)
                                    ?? throw new ArgumentException($"No component {t[2]}");
                        var component = (IGH_Component)proxy.CreateInstance();
                        if (t.Count > 3)
                        {
                            var switchUnit = component.GetType().GetMethod("SwitchUnit") ?? throw new ArgumentException($"{t[2]} has no units");
                            switchUnit.Invoke(component, new object[] { t[3], false, false });
                        }
                        Document.AddObject(component, false);
                        components[t[1]] = component;
                        break;
                    }
                case "set":
                    {
                        var param = Input(t[1], t[2]);
                        param.PersistentData.Clear();
                        param.PersistentData.AppendBranch(t.Skip(3).Select(v => Value(param, v)));
                        break;
                    }
                case "wire":
                    Input(t[3], t[4]).AddSource(Output(t[1], t[2]));
                    break;
                case "solve":
                    Solve(t.Skip(1).Select(Component).ToList());
                    break;
                case "print":
                    Print(t[1], t.Count > 2 ? t[2] : null);
                    break;
                case "expect":
                    {
                        string actual = string.Join("; ", Output(t[1], t[2]).VolatileData.AllData(false).Select(Text));
                        Check(actual == t[3], $"{t[1]}.{t[2]} = \"{actual}\"", $"\"{t[3]}\"");
                        break;
                    }
                case "expect-count":
                    {
                        int actual = Output(t[1], t[2]).VolatileData.AllData(true).Count();
                        Check(actual == int.Parse(t[3], CultureInfo.InvariantCulture), $"{t[1]}.{t[2]} holds {actual} items", t[3]);
                        break;
                    }
                case "expect-message":
                    {
                        var level = (GH_RuntimeMessageLevel)Enum.Parse(typeof(GH_RuntimeMessageLevel), t[2], true);
                        var messages = ((GH_ActiveObject)Component(t[1])).RuntimeMessages(level);
                        Check(messages.Any(m => m.Contains(t[3])), $"{t[1]} {t[2]} messages: [{string.Join(" | ", messages)}]", $"one containing \"{t[3]}\"");
                        break;
                    }
                case "expect-no-errors":
                    {
                        var messages = ((GH_ActiveObject)Component(t[1])).RuntimeMessages(GH_RuntimeMessageLevel.Error);
                        Check(messages.Count == 0, $"{t[1]} errors: [{string.Join(" | ", messages)}]", "none");
                        break;
                    }
                default:
                    throw new ArgumentException($"Unknown command {t[0]}");
            }
        }

        static IGH_Component Component(string id) =>
            components.TryGetValue(id, out var c) ? c : throw new ArgumentException($"No component {id} in the script");

        static IGH_Param Input(string id, string name) =>
            Component(id).Params.Input.FirstOrDefault(p => p.Name == name) ?? throw new ArgumentException($"{id} has no input \"{name}\"");

        static IGH_Param Output(string id, string name) =>
            Component(id).Params.Output.FirstOrDefault(p => p.Name == name) ?? throw new ArgumentException($"{id} has no output \"{name}\"");

        static Point3d ParsePoint(string text)
        {
            var c = text.Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            if (c.Length != 3) throw new FormatException($"\"{text}\" is not a point x,y,z");
            return new Point3d(c[0], c[1], c[2]);
        }

        /// <summary>Turns a script value into data for the parameter, as a user's panel or geometry would feed it.</summary>
        static IGH_Goo Value(IGH_Param param, string text)
        {
            object data = text;
            if (param is Param_Curve)
            {
                var points = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(ParsePoint).ToList();
                data = points.Count == 2 ? (Curve)new LineCurve(points[0], points[1]) : new PolylineCurve(points);
            }
            else if (param is Param_Surface || text.StartsWith("surface "))
            {
                var corners = text.Substring(text.IndexOf(' ') + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(ParsePoint).ToList();
                var brep = corners.Count == 4 ? Brep.CreateFromCornerPoints(corners[0], corners[1], corners[2], corners[3], 1e-9)
                                              : Brep.CreateFromCornerPoints(corners[0], corners[1], corners[2], 1e-9);
                data = new GH_Surface(brep);
            }
            else if (param is Param_GenericObject)
            {
                if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) data = i;
                else if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) data = d;
                else if (bool.TryParse(text, out bool b)) data = b;
            }
            var goo = param.ConvertToGoo(data, out string error);
            if (error != null) throw new FormatException(error);
            return goo;
        }

        static void Solve(List<IGH_Component> only)
        {
            if (only.Count == 0)
            {
                Document.NewSolution(false);
                return;
            }
            var done = new HashSet<IGH_Component>();
            foreach (var c in only) SolveWithUpstream(c, done, only);
        }

        static void SolveWithUpstream(IGH_Component component, HashSet<IGH_Component> done, List<IGH_Component> only)
        {
            if (!done.Add(component)) return;
            foreach (var input in component.Params.Input)
                foreach (var source in input.Sources)
                    if (source.Owner is IGH_Component upstream && only.Contains(upstream))
                        SolveWithUpstream(upstream, done, only);
            component.ComputeData();
            Console.WriteLine($"solved {Id(component)} ({component.Name}{(component.Message != null ? " / " + component.Message : "")})");
            // Runtime messages are written to standard output here, where Grasshopper shows them
            // as balloons on the component on its canvas.
            foreach (var m in ((GH_ActiveObject)component).AllRuntimeMessages)
                Console.WriteLine($"  {m.Key}: {m.Value}");
        }

        static string Id(IGH_Component component) => components.First(kv => kv.Value == component).Key;

        static string Text(IGH_Goo goo)
        {
            if (goo == null) return "<null>";
            if (goo is GH_Number n) return n.Value.ToString("R", CultureInfo.InvariantCulture);
            if (goo is GH_Point p) return $"{p.Value.X.ToString(CultureInfo.InvariantCulture)},{p.Value.Y.ToString(CultureInfo.InvariantCulture)},{p.Value.Z.ToString(CultureInfo.InvariantCulture)}";
            if (goo is GH_Curve c && c.Value != null) return $"{Text(new GH_Point(c.Value.PointAtStart))} {Text(new GH_Point(c.Value.PointAtEnd))}";
            return goo.ToString();
        }

        static void Print(string id, string output)
        {
            var component = Component(id);
            foreach (var p in component.Params.Output.Where(p => output == null || p.Name == output))
            {
                var branches = p.VolatileData.Branches.Select(b => "[" + string.Join("; ", b.Select(Text)) + "]");
                Console.WriteLine($"  {id}.{p.Name} = {string.Join(" ", branches)}");
            }
            foreach (var m in ((GH_ActiveObject)component).AllRuntimeMessages)
                Console.WriteLine($"  {id} {m.Key}: {m.Value}");
        }

        static void Check(bool ok, string actual, string expected)
        {
            if (ok) { passes++; Console.WriteLine($"PASS {actual}"); }
            else { failures++; Console.WriteLine($"FAIL {actual}, expected {expected}"); }
        }
    }
}
