// Stand-in for Grasshopper (Grasshopper.Kernel): document objects, components and their solution.
// GH_Component.ComputeData does what Grasshopper's solver does for one component: it collects the
// input data, warns about empty non-optional inputs and skips the solve, runs SolveInstance once per
// iteration (the longest item-access input sets the count, shorter ones repeat their last item) and
// gathers the outputs and runtime messages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GH_IO.Serialization;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
    public enum GH_RuntimeMessageLevel { Blank = 0, Remark = 1, Warning = 10, Error = 20 }

    [Flags]
    public enum GH_Exposure
    {
        hidden = -1, primary = 2, secondary = 4, tertiary = 8, quarternary = 16, quinary = 32,
        senary = 64, septenary = 128, octonary = 256, obscure = 65536,
    }

    public interface IGH_Attributes
    {
        PointF Pivot { get; set; }
        RectangleF Bounds { get; set; }
        void ExpireLayout();
        void PerformLayout();
    }

    public class GH_Attributes<T> : IGH_Attributes where T : IGH_DocumentObject
    {
        public GH_Attributes(T owner) { Owner = owner; }
        public T Owner { get; }
        public PointF Pivot { get; set; }
        public RectangleF Bounds { get; set; }
        public bool LayoutExpired { get; private set; } = true;
        public virtual void ExpireLayout() => LayoutExpired = true;
        public virtual void PerformLayout() { Bounds = new RectangleF(Pivot, new SizeF(100, 50)); LayoutExpired = false; }
    }

    public class GH_PingDocumentEventArgs : EventArgs
    {
        public GH_PingDocumentEventArgs(GH_Document document) { Document = document; }
        public GH_Document Document { get; }
    }

    public interface IGH_DocumentObject
    {
        string Name { get; set; }
        string NickName { get; set; }
        string Description { get; set; }
        string Category { get; set; }
        string SubCategory { get; set; }
        Guid ComponentGuid { get; }
        Guid InstanceGuid { get; }
        GH_Exposure Exposure { get; }
        IGH_Attributes Attributes { get; set; }
        GH_Document OnPingDocument();
        void AddedToDocument(GH_Document document);
        void ExpireSolution(bool recompute);
    }

    public abstract class GH_DocumentObject : IGH_DocumentObject
    {
        public delegate void PingDocumentEventHandler(IGH_DocumentObject sender, GH_PingDocumentEventArgs e);

        protected GH_DocumentObject() : this("", "", "", "", "") { }

        protected GH_DocumentObject(string name, string nickname, string description, string category, string subCategory)
        {
            Name = name; NickName = nickname; Description = description; Category = category; SubCategory = subCategory;
            Attributes = new GH_Attributes<IGH_DocumentObject>(this);
        }

        public string Name { get; set; }
        public string NickName { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public string SubCategory { get; set; }
        public abstract Guid ComponentGuid { get; }
        public Guid InstanceGuid { get; } = Guid.NewGuid();
        public virtual GH_Exposure Exposure => GH_Exposure.primary;
        public IGH_Attributes Attributes { get; set; }
        protected virtual Bitmap Icon => null;
        public Bitmap Icon_24x24 => Icon;
        public virtual bool IconCapableUI => false;
        internal GH_Document Document { get; set; }

        public event PingDocumentEventHandler PingDocument;

        /// <summary>Raises PingDocument for the object's document (the host pings after each solution).</summary>
        public GH_Document OnPingDocument()
        {
            if (Document != null) PingDocument?.Invoke(this, new GH_PingDocumentEventArgs(Document));
            return Document;
        }

        public virtual void AddedToDocument(GH_Document document) { Document = document; }
        public virtual void RemovedFromDocument(GH_Document document) { Document = null; }
        /// <summary>
        /// This only asks the document for a new solution when recompute is true; the object's data
        /// is not cleared and downstream objects are not expired first, whereas Grasshopper expires
        /// the object and its recipients before solving.
        /// </summary>
        public virtual void ExpireSolution(bool recompute) { Document?.ExpireObject(this, recompute); }
        public virtual bool Write(GH_IWriter writer) { writer.SetString("Name", Name); writer.SetString("NickName", NickName); return true; }
        public virtual bool Read(GH_IReader reader) { if (reader.ItemExists("NickName")) NickName = reader.GetString("NickName"); return true; }
        public override string ToString() => $"{Name} ({NickName})";
    }

    public abstract class GH_ActiveObject : GH_DocumentObject
    {
        readonly List<KeyValuePair<GH_RuntimeMessageLevel, string>> messages = new List<KeyValuePair<GH_RuntimeMessageLevel, string>>();

        protected GH_ActiveObject(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory) { }

        /// <summary>
        /// Nothing in this stub reads Locked, so a locked component is still solved by ComputeData
        /// and by the document, whereas Grasshopper leaves locked (disabled) components out of a
        /// solution.
        /// </summary>
        public bool Locked { get; set; }

        public void AddRuntimeMessage(GH_RuntimeMessageLevel level, string text)
        {
            if (!messages.Any(m => m.Key == level && m.Value == text))
                messages.Add(new KeyValuePair<GH_RuntimeMessageLevel, string>(level, text));
        }

        public IList<string> RuntimeMessages(GH_RuntimeMessageLevel level) => messages.Where(m => m.Key == level).Select(m => m.Value).ToList();
        public IEnumerable<KeyValuePair<GH_RuntimeMessageLevel, string>> AllRuntimeMessages => messages;
        public GH_RuntimeMessageLevel RuntimeMessageLevel => messages.Count == 0 ? GH_RuntimeMessageLevel.Blank : messages.Max(m => m.Key);
        public virtual void ClearRuntimeMessages() => messages.Clear();
    }

    public interface IGH_Component : IGH_DocumentObject
    {
        GH_ComponentParamServer Params { get; }
        string Message { get; set; }
        void ComputeData();
    }

    public class GH_ComponentParamServer
    {
        readonly IGH_Component owner;
        internal GH_ComponentParamServer(IGH_Component owner) { this.owner = owner; }
        public List<IGH_Param> Input { get; } = new List<IGH_Param>();
        public List<IGH_Param> Output { get; } = new List<IGH_Param>();

        public bool RegisterInputParam(IGH_Param param) => RegisterInputParam(param, Input.Count);
        public bool RegisterInputParam(IGH_Param param, int index)
        {
            if (param == null || Input.Contains(param)) return false;
            ((IGH_ParamSetup)param).SetKind(GH_ParamKind.input);
            param.Owner = owner;
            Input.Insert(Math.Max(0, Math.Min(index, Input.Count)), param);
            return true;
        }
        public bool RegisterOutputParam(IGH_Param param) => RegisterOutputParam(param, Output.Count);
        public bool RegisterOutputParam(IGH_Param param, int index)
        {
            if (param == null || Output.Contains(param)) return false;
            ((IGH_ParamSetup)param).SetKind(GH_ParamKind.output);
            param.Owner = owner;
            Output.Insert(Math.Max(0, Math.Min(index, Output.Count)), param);
            return true;
        }
        public bool UnregisterInputParameter(IGH_Param param) { param?.RemoveAllSources(); return Input.Remove(param); }
        /// <summary>
        /// The isolate argument is ignored here, so the wires are always removed; in Grasshopper,
        /// wires are only removed when isolate is true.
        /// </summary>
        public bool UnregisterInputParameter(IGH_Param param, bool isolate) => UnregisterInputParameter(param);
        public bool UnregisterOutputParameter(IGH_Param param)
        {
            if (param == null) return false;
            foreach (var r in param.Recipients.ToList()) r.RemoveSource(param);
            return Output.Remove(param);
        }
        /// <summary>
        /// The isolate argument is ignored here too, so recipients always lose this source;
        /// Grasshopper only disconnects them when isolate is true.
        /// </summary>
        public bool UnregisterOutputParameter(IGH_Param param, bool isolate) => UnregisterOutputParameter(param);
        public int IndexOfInputParam(string name) => Input.FindIndex(p => p.Name == name);
        public int IndexOfOutputParam(string name) => Output.FindIndex(p => p.Name == name);
        public void Clear()
        {
            foreach (var p in Input.ToList()) UnregisterInputParameter(p);
            foreach (var p in Output.ToList()) UnregisterOutputParameter(p);
        }
        /// <summary>
        /// This has an empty body in this stub; in Grasshopper it is the notification to call after
        /// parameters were added or removed, so the component can refresh itself.
        /// </summary>
        public void OnParametersChanged() { }
    }

    public abstract class GH_Component : GH_ActiveObject, IGH_Component
    {
        protected GH_Component(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
            Params = new GH_ComponentParamServer(this);
            PostConstructor();
        }

        public GH_ComponentParamServer Params { get; }
        public string Message { get; set; }
        internal bool SolutionAborted { get; set; }

        protected virtual void PostConstructor()
        {
            RegisterInputParams(new GH_InputParamManager(this));
            RegisterOutputParams(new GH_OutputParamManager(this));
        }

        protected abstract void RegisterInputParams(GH_InputParamManager pManager);
        protected abstract void RegisterOutputParams(GH_OutputParamManager pManager);
        protected abstract void SolveInstance(IGH_DataAccess DA);
        protected virtual void BeforeSolveInstance() { }
        protected virtual void AfterSolveInstance() { }

        /// <summary>One full solution of this component, as Grasshopper's solver runs it.</summary>
        public virtual void ComputeData()
        {
            ClearRuntimeMessages();
            SolutionAborted = false;
            foreach (var p in Params.Output) p.ClearData();
            foreach (var p in Params.Input) p.CollectData();

            bool missing = false;
            foreach (var p in Params.Input)
            {
                if (!p.Optional && p.VolatileData.AllData(true).All(g => g == null))
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, $"Input parameter {p.NickName} failed to collect data");
                    missing = true;
                }
            }
            if (missing) return;

            int iterations = 1;
            foreach (var p in Params.Input.Where(p => p.Access == GH_ParamAccess.item))
                iterations = Math.Max(iterations, p.VolatileData.DataCount);
            foreach (var p in Params.Input.Where(p => p.Access == GH_ParamAccess.list))
                iterations = Math.Max(iterations, p.VolatileData.PathCount);

            BeforeSolveInstance();
            for (int i = 0; i < iterations && !SolutionAborted; i++)
            {
                var da = new GH_DataAccess(this, i);
                try
                {
                    SolveInstance(da);
                }
                catch (Exception ex)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Solution exception:" + ex.Message);
                }
            }
            AfterSolveInstance();
        }

        public class GH_InputParamManager
        {
            readonly GH_Component owner;
            internal GH_InputParamManager(GH_Component owner) { this.owner = owner; }
            public IGH_Param this[int index] => owner.Params.Input[index];
            public int ParamCount => owner.Params.Input.Count;

            public int AddParameter(IGH_Param param, string name, string nickname, string description, GH_ParamAccess access)
            {
                param.Name = name; param.NickName = nickname; param.Description = description; param.Access = access;
                owner.Params.RegisterInputParam(param);
                return owner.Params.Input.Count - 1;
            }
            public void AddParameter(IGH_Param param) => owner.Params.RegisterInputParam(param);

            int Add<P>(P param, string name, string nickname, string description, GH_ParamAccess access, object[] defaults) where P : IGH_Param
            {
                int index = AddParameter(param, name, nickname, description, access);
                if (defaults != null && defaults.Length > 0) ((IGH_ParamSetup)param).SetPersistentData(defaults);
                return index;
            }

            public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Boolean(), name, nickname, description, access, null);
            public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access, bool @default) => Add(new Param_Boolean(), name, nickname, description, access, new object[] { @default });
            public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_GenericObject(), name, nickname, description, access, null);
            public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Integer(), name, nickname, description, access, null);
            public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access, int @default) => Add(new Param_Integer(), name, nickname, description, access, new object[] { @default });
            public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Number(), name, nickname, description, access, null);
            public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access, double @default) => Add(new Param_Number(), name, nickname, description, access, new object[] { @default });
            public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_String(), name, nickname, description, access, null);
            public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access, string @default) => Add(new Param_String(), name, nickname, description, access, new object[] { @default });
            public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Point(), name, nickname, description, access, null);
            public int AddCurveParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Curve(), name, nickname, description, access, null);
            public int AddSurfaceParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Surface(), name, nickname, description, access, null);
        }

        public class GH_OutputParamManager
        {
            readonly GH_Component owner;
            internal GH_OutputParamManager(GH_Component owner) { this.owner = owner; }
            public IGH_Param this[int index] => owner.Params.Output[index];
            public int ParamCount => owner.Params.Output.Count;

            public int AddParameter(IGH_Param param, string name, string nickname, string description, GH_ParamAccess access)
            {
                param.Name = name; param.NickName = nickname; param.Description = description; param.Access = access;
                owner.Params.RegisterOutputParam(param);
                return owner.Params.Output.Count - 1;
            }
            public void AddParameter(IGH_Param param) => owner.Params.RegisterOutputParam(param);

            public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access) => AddParameter(new Param_Boolean(), name, nickname, description, access);
            public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) => AddParameter(new Param_GenericObject(), name, nickname, description, access);
            public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access) => AddParameter(new Param_Integer(), name, nickname, description, access);
            public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access) => AddParameter(new Param_Number(), name, nickname, description, access);
            public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access) => AddParameter(new Param_String(), name, nickname, description, access);
            public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access) => AddParameter(new Param_Point(), name, nickname, description, access);
            public int AddCurveParameter(string name, string nickname, string description, GH_ParamAccess access) => AddParameter(new Param_Curve(), name, nickname, description, access);
        }
    }

    /// <summary>Upgrades a saved component of an older version to a newer one.</summary>
    public interface IGH_UpgradeObject
    {
        DateTime Version { get; }
        Guid UpgradeFrom { get; }
        Guid UpgradeTo { get; }
        IGH_DocumentObject Upgrade(IGH_DocumentObject target, GH_Document document);
    }

    public abstract class GH_AssemblyInfo
    {
        public virtual string Name => string.Empty;
        public virtual Bitmap Icon => null;
        public virtual string Description => string.Empty;
        public virtual Guid Id => Guid.Empty;
        public virtual string AuthorName => string.Empty;
        public virtual string AuthorContact => string.Empty;
        public virtual string Version => GetType().Assembly.GetName().Version.ToString();
    }
}
