// Stand-in for Grasshopper (Grasshopper.Kernel / .Parameters): parameters hold their data as
// branches of goo; an input collects it from its sources (wires) or from its persistent data, and
// converts every item to the parameter's own goo type as Grasshopper does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
    /// <summary>
    /// Branches here are plain positions with no paths. AddSource and RemoveSource keep wiring in
    /// step on both ends. During CollectData, conversion errors become runtime errors only when the
    /// owner is an active object, while SetPersistentData throws them instead.
    /// </summary>
    public enum GH_ParamAccess { item = 0, list = 1, tree = 2 }
    public enum GH_DataMapping { None = 0, Flatten = 1, Graft = 2 }
    public enum GH_ParamKind { unknown, input, output, floating }
    public enum GH_StateTagLayoutDirection { Left, Right }

    /// <summary>Data of one parameter: a list of branches, each a list of goo.</summary>
    public class GH_Structure : IEnumerable<List<IGH_Goo>>
    {
        /// <summary>
        /// Branches are addressed only by their index, whereas Grasshopper's GH_Structure&lt;T&gt;
        /// is generic and keys each branch by a GH_Path.
        /// </summary>
        readonly List<List<IGH_Goo>> branches = new List<List<IGH_Goo>>();
        public int PathCount => branches.Count;
        public List<List<IGH_Goo>> Branches => branches;
        public int DataCount => branches.Sum(b => b.Count);
        public bool IsEmpty => DataCount == 0;
        public IEnumerable<IGH_Goo> AllData(bool skipNulls) => branches.SelectMany(b => b).Where(g => !skipNulls || g != null);
        public void Clear() => branches.Clear();
        public void AppendBranch(IEnumerable<IGH_Goo> items) => branches.Add(items.ToList());
        public void Append(IGH_Goo item, int branch)
        {
            while (branches.Count <= branch) branches.Add(new List<IGH_Goo>());
            branches[branch].Add(item);
        }
        public IEnumerator<List<IGH_Goo>> GetEnumerator() => branches.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GH_StateTagList : List<object>
    {
        public Rectangle BoundingBox { get; private set; } = Rectangle.Empty;
        public void Layout(Rectangle box, GH_StateTagLayoutDirection direction) { BoundingBox = Count == 0 ? Rectangle.Empty : box; }
        /// <summary>
        /// Draws nothing in this stub, whereas Grasshopper paints each state tag.
        /// </summary>
        public void RenderStateTags(Graphics graphics) { }
    }

    public interface IGH_Param : IGH_DocumentObject
    {
        GH_ParamAccess Access { get; set; }
        bool Optional { get; set; }
        GH_DataMapping DataMapping { get; set; }
        GH_ParamKind Kind { get; }
        Type Type { get; }
        string TypeName { get; }
        IList<IGH_Param> Sources { get; }
        IList<IGH_Param> Recipients { get; }
        int SourceCount { get; }
        GH_Structure VolatileData { get; }
        GH_Structure PersistentData { get; }
        GH_StateTagList StateTags { get; }
        IGH_DocumentObject Owner { get; set; }
        void AddSource(IGH_Param source);
        void RemoveSource(IGH_Param source);
        void RemoveAllSources();
        IGH_Goo ConvertToGoo(object data, out string error);
        void ClearData();
        void CollectData();
    }

    /// <summary>What the component's parameter server sets on a parameter it registers.</summary>
    internal interface IGH_ParamSetup
    {
        void SetKind(GH_ParamKind kind);
        void SetPersistentData(params object[] values);
    }

    public abstract class GH_Param<T> : GH_DocumentObject, IGH_Param, IGH_ParamSetup where T : class, IGH_Goo
    {
        readonly List<IGH_Param> sources = new List<IGH_Param>();
        readonly List<IGH_Param> recipients = new List<IGH_Param>();

        protected GH_Param(string name, string nickname, string description, string category, string subcategory, GH_ParamAccess access)
            : base(name, nickname, description, category, subcategory)
        {
            Access = access;
        }

        protected GH_Param(GH_InstanceDescription tag) : this(tag.Name, tag.NickName, tag.Description, tag.Category, tag.SubCategory, GH_ParamAccess.item) { }

        public GH_ParamAccess Access { get; set; }
        public bool Optional { get; set; }
        public GH_DataMapping DataMapping { get; set; }
        public GH_ParamKind Kind { get; private set; } = GH_ParamKind.floating;
        void IGH_ParamSetup.SetKind(GH_ParamKind kind) => Kind = kind;
        public Type Type => typeof(T);
        public virtual string TypeName => typeof(T).Name.Replace("GH_", "");
        public IList<IGH_Param> Sources => sources;
        public IList<IGH_Param> Recipients => recipients;
        public int SourceCount => sources.Count;
        public GH_Structure VolatileData { get; } = new GH_Structure();
        public GH_Structure PersistentData { get; } = new GH_Structure();
        public GH_StateTagList StateTags { get; } = new GH_StateTagList();
        public IGH_DocumentObject Owner { get; set; }

        public void AddSource(IGH_Param source)
        {
            if (source == null || sources.Contains(source)) return;
            sources.Add(source);
            if (!source.Recipients.Contains(this)) source.Recipients.Add(this);
        }

        public void RemoveSource(IGH_Param source)
        {
            sources.Remove(source);
            source?.Recipients.Remove(this);
        }

        public void RemoveAllSources()
        {
            foreach (var s in sources.ToList()) RemoveSource(s);
        }

        /// <summary>Makes a goo of this parameter's type from any value, as Grasshopper's type hints do.</summary>
        public virtual IGH_Goo ConvertToGoo(object data, out string error)
        {
            error = null;
            if (data == null) return null;
            if (data is T t) return t;
            var goo = (T)Activator.CreateInstance(typeof(T));
            if (goo.CastFrom(data)) return goo;
            if (data is IGH_Goo g)
            {
                T converted;
                if (g.CastTo(out converted) && converted != null) return converted;
                if (goo.CastFrom(g.ScriptVariable())) return goo;
            }
            error = $"Data conversion failed from {(data is IGH_Goo gg ? gg.TypeName : data.GetType().Name)} to {TypeName}";
            return null;
        }

        public void ClearData() => VolatileData.Clear();

        /// <summary>Gathers the data of all sources (or the persistent data when unwired), converts it and applies the data mapping.</summary>
        public void CollectData()
        {
            VolatileData.Clear();
            // The branches of all sources are listed one after another, so two wires that each
            // carry one branch give two branches here; Grasshopper instead merges branches that
            // share a path into one.
            IEnumerable<List<IGH_Goo>> incoming = sources.Count > 0
                ? sources.SelectMany(s => s.VolatileData.Branches).ToList()
                : PersistentData.Branches.ToList();
            foreach (var branch in incoming)
            {
                var converted = new List<IGH_Goo>();
                foreach (var item in branch)
                {
                    var goo = ConvertToGoo(item, out string error);
                    if (error != null && Owner is GH_ActiveObject active)
                        active.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, error);
                    converted.Add(goo);
                }
                VolatileData.AppendBranch(converted);
            }
            if (DataMapping == GH_DataMapping.Flatten && VolatileData.PathCount > 1)
            {
                var all = VolatileData.AllData(false).ToList();
                VolatileData.Clear();
                VolatileData.AppendBranch(all);
            }
            else if (DataMapping == GH_DataMapping.Graft)
            {
                var all = VolatileData.AllData(false).ToList();
                VolatileData.Clear();
                all.ForEach(g => VolatileData.AppendBranch(new[] { g }));
            }
        }

        /// <summary>Sets the parameter's own (internalised) values, one branch.</summary>
        public void SetPersistentData(params object[] values)
        {
            PersistentData.Clear();
            var goos = new List<IGH_Goo>();
            foreach (var v in values)
            {
                var goo = ConvertToGoo(v, out string error);
                if (error != null) throw new InvalidCastException(error);
                goos.Add(goo);
            }
            PersistentData.AppendBranch(goos);
        }

        /// <summary>
        /// Built from the hash code of the type's full name, with zero in every other field,
        /// whereas Grasshopper gives each parameter class its own fixed GUID.
        /// </summary>
        public override Guid ComponentGuid => new Guid(GetType().FullName.GetHashCode(), 0, 0, new byte[8]);
    }

    public abstract class GH_PersistentParam<T> : GH_Param<T> where T : class, IGH_Goo
    {
        protected GH_PersistentParam(string name, string nickname, string description, string category, string subcategory)
            : base(name, nickname, description, category, subcategory, GH_ParamAccess.item) { }
        protected GH_PersistentParam(GH_InstanceDescription tag) : base(tag) { }
    }

    public class GH_InstanceDescription
    {
        public GH_InstanceDescription(string name, string nickname, string description, string category, string subcategory)
        { Name = name; NickName = nickname; Description = description; Category = category; SubCategory = subcategory; }
        public string Name { get; }
        public string NickName { get; }
        public string Description { get; }
        public string Category { get; }
        public string SubCategory { get; }
    }
}

namespace Grasshopper.Kernel.Parameters
{
    using Grasshopper.Kernel.Types;

    public class Param_GenericObject : GH_Param<IGH_Goo>
    {
        public Param_GenericObject() : base("Data", "D", "Contains a collection of generic data", "Params", "Primitive", GH_ParamAccess.item) { }
        public override string TypeName => "Generic Data";
        /// <summary>Any goo passes as it is; other values are wrapped.</summary>
        public override IGH_Goo ConvertToGoo(object data, out string error)
        {
            error = null;
            if (data == null) return null;
            if (data is IGH_Goo g) return g;
            switch (data)
            {
                case int i: return new GH_Integer(i);
                case double d: return new GH_Number(d);
                case bool b: return new GH_Boolean(b);
                case string s: return new GH_String(s);
                case Rhino.Geometry.Point3d p: return new GH_Point(p);
                case Rhino.Geometry.Curve c: return new GH_Curve(c);
                case Rhino.Geometry.Line l: return new GH_Line(l);
                default: return new GH_ObjectWrapper(data);
            }
        }
    }

    public class Param_Integer : GH_PersistentParam<GH_Integer> { public Param_Integer() : base("Integer", "Int", "Contains a collection of integer numbers", "Params", "Primitive") { } }
    public class Param_Number : GH_PersistentParam<GH_Number> { public Param_Number() : base("Number", "Num", "Contains a collection of floating point numbers", "Params", "Primitive") { } }
    public class Param_String : GH_PersistentParam<GH_String> { public Param_String() : base("Text", "Txt", "Contains a collection of text fragments", "Params", "Primitive") { } }
    public class Param_Boolean : GH_PersistentParam<GH_Boolean> { public Param_Boolean() : base("Boolean", "Bool", "Contains a collection of boolean values", "Params", "Primitive") { } }
    public class Param_Interval : GH_PersistentParam<GH_Interval> { public Param_Interval() : base("Domain", "Dom", "Contains a collection of numeric domains", "Params", "Primitive") { } }
    public class Param_Vector : GH_PersistentParam<GH_Vector> { public Param_Vector() : base("Vector", "Vec", "Contains a collection of vectors", "Params", "Geometry") { } }
    public class Param_Point : GH_PersistentParam<GH_Point> { public Param_Point() : base("Point", "Pt", "Contains a collection of points", "Params", "Geometry") { } }
    public class Param_Curve : GH_PersistentParam<GH_Curve> { public Param_Curve() : base("Curve", "Crv", "Contains a collection of curves", "Params", "Geometry") { } }
    public class Param_Line : GH_PersistentParam<GH_Line> { public Param_Line() : base("Line", "Ln", "Contains a collection of lines", "Params", "Geometry") { } }
    public class Param_Surface : GH_PersistentParam<GH_Surface> { public Param_Surface() : base("Surface", "Srf", "Contains a collection of surfaces", "Params", "Geometry") { } }
    public class Param_Brep : GH_PersistentParam<GH_Brep> { public Param_Brep() : base("Brep", "Brep", "Contains a collection of breps", "Params", "Geometry") { } }
}
