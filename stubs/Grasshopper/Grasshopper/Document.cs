// Stand-in for Grasshopper (document, component server, canvas, special objects, attributes): a
// document keeps its objects and solves the components in wire order; the component server loads an
// add-in assembly, finds its GH_AssemblyInfo, its document objects and its upgraders, and creates
// objects by component GUID; the canvas places new objects in its document.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
    public class GH_Document
    {
        readonly List<IGH_DocumentObject> objects = new List<IGH_DocumentObject>();

        public IList<IGH_DocumentObject> Objects => objects.AsReadOnly();
        public int ObjectCount => objects.Count;
        public bool IsModified { get; private set; }
        public bool Enabled { get; set; } = true;

        public bool AddObject(IGH_DocumentObject obj, bool update)
        {
            if (obj == null || objects.Contains(obj)) return false;
            objects.Add(obj);
            obj.AddedToDocument(this);
            IsModified = true;
            if (update) NewSolution(false);
            return true;
        }

        public bool RemoveObject(IGH_DocumentObject obj, bool update)
        {
            if (!objects.Remove(obj)) return false;
            if (obj is IGH_Component c)
            {
                foreach (var p in c.Params.Input) p.RemoveAllSources();
                foreach (var p in c.Params.Output) foreach (var r in p.Recipients.ToList()) r.RemoveSource(p);
            }
            if (obj is GH_DocumentObject d) d.RemovedFromDocument(this);
            IsModified = true;
            if (update) NewSolution(false);
            return true;
        }

        /// <summary>
        /// The topLevelOnly argument is ignored, so only the document's own objects are searched;
        /// Grasshopper also finds nested objects, such as the parameters of components, when
        /// topLevelOnly is false.
        /// </summary>
        public IGH_DocumentObject FindObject(Guid instanceId, bool topLevelOnly) => objects.FirstOrDefault(o => o.InstanceGuid == instanceId);
        public void Modified() => IsModified = true;
        public void DestroyAttributeCache() { }
        public void DestroyObjectTable() { }

        internal void ExpireObject(IGH_DocumentObject obj, bool recompute)
        {
            if (recompute) NewSolution(false);
        }

        /// <summary>Solves every component once, each after the components that feed it.</summary>
        public void NewSolution(bool expireAllObjects)
        {
            // The expireAllObjects argument is ignored, so every component is recomputed on each
            // call; Grasshopper only recomputes the objects that were expired when the argument is
            // false.
            if (!Enabled) return;
            var done = new HashSet<IGH_DocumentObject>();
            foreach (var c in objects.OfType<IGH_Component>()) Solve(c, done, new HashSet<IGH_DocumentObject>());
            foreach (var o in objects.ToList()) o.OnPingDocument();
        }

        void Solve(IGH_Component component, HashSet<IGH_DocumentObject> done, HashSet<IGH_DocumentObject> visiting)
        {
            if (done.Contains(component) || !visiting.Add(component)) return;
            foreach (var input in component.Params.Input)
                foreach (var source in input.Sources)
                    if (source.Owner is IGH_Component upstream) Solve(upstream, done, visiting);
            component.ComputeData();
            done.Add(component);
        }
    }

    public class GH_ObjectProxy
    {
        internal GH_ObjectProxy(Type type, IGH_DocumentObject prototype)
        {
            Type = type;
            Guid = prototype.ComponentGuid;
            Name = prototype.Name;
            NickName = prototype.NickName;
            Category = prototype.Category;
            SubCategory = prototype.SubCategory;
            Exposure = prototype.Exposure;
        }
        public Type Type { get; }
        public Guid Guid { get; }
        public string Name { get; }
        public string NickName { get; }
        public string Category { get; }
        public string SubCategory { get; }
        public GH_Exposure Exposure { get; }
        public bool Obsolete => Type.GetCustomAttribute<ObsoleteAttribute>() != null || Exposure == GH_Exposure.hidden;
        public IGH_DocumentObject CreateInstance() => (IGH_DocumentObject)Activator.CreateInstance(Type);
    }

    public class GH_ComponentServer
    {
        readonly List<GH_AssemblyInfo> libraries = new List<GH_AssemblyInfo>();
        readonly List<GH_ObjectProxy> proxies = new List<GH_ObjectProxy>();
        readonly List<IGH_UpgradeObject> upgraders = new List<IGH_UpgradeObject>();
        readonly List<string> loadErrors = new List<string>();

        public IList<GH_AssemblyInfo> Libraries => libraries;
        public IList<GH_ObjectProxy> ObjectProxies => proxies;
        public IList<IGH_UpgradeObject> Upgraders => upgraders;
        public IList<string> LoadingErrors => loadErrors;

        /// <summary>Loads a .gha/.dll: reads its assembly info, then every public concrete document object
        /// (instantiated once to read its GUID and names, as Grasshopper does) and every upgrader.</summary>
        public bool LoadAssembly(Assembly assembly)
        {
            var types = assembly.GetTypes().Where(t => t.IsPublic && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null).ToList();
            foreach (var t in types.Where(t => typeof(GH_AssemblyInfo).IsAssignableFrom(t)))
                libraries.Add((GH_AssemblyInfo)Activator.CreateInstance(t));
            foreach (var t in types.Where(t => typeof(IGH_DocumentObject).IsAssignableFrom(t)))
            {
                try
                {
                    var prototype = (IGH_DocumentObject)Activator.CreateInstance(t);
                    proxies.Add(new GH_ObjectProxy(t, prototype));
                }
                catch (Exception ex)
                {
                    loadErrors.Add($"{t.FullName}: {(ex.InnerException ?? ex).Message}");
                }
            }
            foreach (var t in types.Where(t => typeof(IGH_UpgradeObject).IsAssignableFrom(t)))
                upgraders.Add((IGH_UpgradeObject)Activator.CreateInstance(t));
            return true;
        }

        public IGH_UpgradeObject FindUpgrader(Guid componentId) => upgraders.FirstOrDefault(u => u.UpgradeFrom == componentId);
        public GH_ObjectProxy EmitObjectProxy(Guid componentId) => proxies.FirstOrDefault(p => p.Guid == componentId);
        public IGH_DocumentObject EmitObject(Guid componentId) => EmitObjectProxy(componentId)?.CreateInstance();
    }
}

namespace Grasshopper.GUI.Canvas
{
    public class GH_Canvas
    {
        public GH_Document Document { get; set; } = new GH_Document();

        /// <summary>Creates the object with the component GUID and adds it to the canvas document.</summary>
        public bool InstantiateNewObject(Guid id, PointF pivot, bool update)
        {
            var obj = Instances.ComponentServer.EmitObject(id);
            if (obj == null || Document == null) return false;
            obj.Attributes.Pivot = pivot;
            return Document.AddObject(obj, update);
        }
    }
}

namespace Grasshopper
{
    public static class Instances
    {
        public static Kernel.GH_ComponentServer ComponentServer { get; } = new Kernel.GH_ComponentServer();
        public static GUI.Canvas.GH_Canvas ActiveCanvas { get; set; } = new GUI.Canvas.GH_Canvas();
    }
}

namespace Grasshopper.Kernel.Special
{
    /// <summary>A button: its output is true while it is pressed.</summary>
    public class GH_ButtonObject : GH_Param<GH_Boolean>
    {
        public GH_ButtonObject() : base("Button", "Button", "Button object with two values", "Params", "Input", GH_ParamAccess.item) { }
        bool down;
        public bool ButtonDown
        {
            get => down;
            set
            {
                down = value;
                VolatileData.Clear();
                VolatileData.AppendBranch(new IGH_Goo[] { new GH_Boolean(value) });
            }
        }
        public override Guid ComponentGuid => new Guid("a8b97322-2d53-47cd-905e-b932c3ccd74e");
    }
}

namespace Grasshopper.Kernel.Attributes
{
    public class GH_LinkedParamAttributes : GH_Attributes<IGH_Param>
    {
#pragma warning disable CS0649, CS0169
        private GH_StateTagList m_renderTags;
#pragma warning restore CS0649, CS0169
        public GH_LinkedParamAttributes(IGH_Param param, IGH_Attributes parent) : base(param) { Parent = parent; }
        public IGH_Attributes Parent { get; }
    }
}
