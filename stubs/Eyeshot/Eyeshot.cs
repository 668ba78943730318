// Stand-in for devDept Eyeshot's workspace types (devDept.Eyeshot): blocks, entity lists, layers, the viewport
// and camera, selection items, the draw parameters of an overlay pass and the enums of the interaction API.
using System.Drawing;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;

namespace devDept.Eyeshot
{
    /// <summary>Options of a regeneration pass; the stand-in keeps none.</summary>
    public class RegenParams
    {
        public RegenParams(double chordalError = 0) { ChordalError = chordalError; }
        public double ChordalError { get; }
    }

    /// <summary>The entities of a scene or of a block.</summary>
    public class EntityList : List<Entity>
    {
        public EntityList() { }
        public EntityList(IEnumerable<Entity> entities) : base(entities) { }

        /// <summary>Regenerates every entity that needs it.</summary>
        public void Regen(RegenParams regenOptions)
        {
            foreach (var entity in this)
            {
                entity.Regen(regenOptions);
            }
        }
    }

    /// <summary>A named group of entities drawn wherever a <see cref="BlockReference"/> names it.</summary>
    public class Block
    {
        public Block(string name)
        {
            Name = name;
        }

        public Block(string name, IEnumerable<Entity> entities) : this(name)
        {
            Entities.AddRange(entities);
        }

        public string Name { get; }
        public EntityList Entities { get; } = new EntityList();
    }

    public class BlockKeyedCollection : System.Collections.ObjectModel.KeyedCollection<string, Block>
    {
        protected override string GetKeyForItem(Block item) => item.Name;
    }

    public class Layer
    {
        public Layer(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public bool Visible { get; set; } = true;
        public Color Color { get; set; } = Color.Black;
        public float LineWeight { get; set; } = 1;
    }

    /// <summary>The layers of a workspace by name. An unknown name reads as null.</summary>
    public class LayerKeyedCollection
    {
        private readonly Dictionary<string, Layer> _layers = new(StringComparer.Ordinal);
        private readonly List<Layer> _order = new();

        public int Count => _order.Count;

        public bool Contains(string name) => _layers.ContainsKey(name);

        public int Add(string name)
        {
            return Add(new Layer(name));
        }

        public int Add(Layer layer)
        {
            if (_layers.ContainsKey(layer.Name))
            {
                throw new ArgumentException($"A layer named {layer.Name} exists already.", nameof(layer));
            }

            _layers.Add(layer.Name, layer);
            _order.Add(layer);
            return _order.Count - 1;
        }

        public bool Remove(string name)
        {
            if (_layers.Remove(name, out var layer))
            {
                _order.Remove(layer);
                return true;
            }

            return false;
        }

        public Layer this[string name] => _layers.TryGetValue(name, out var layer) ? layer : null;

        public Layer this[int index] => _order[index];
    }

    /// <summary>The camera of a viewport: where it stands and where it looks.</summary>
    public class Camera
    {
        public Point3D Location { get; set; } = new Point3D(0, 0, 100);
        public Point3D Target { get; set; } = Point3D.Origin;

        /// <summary>Unit vector from the target towards the camera, the normal of planes facing the viewer.</summary>
        public Vector3D ViewNormal
        {
            get
            {
                var v = Location - Target;
                v.Normalize();
                return v;
            }
        }

        public projectionType ProjectionMode { get; set; } = projectionType.Perspective;

        /// <summary>The distance from the camera to its target; setting it moves the camera along its view normal.</summary>
        public double Distance
        {
            get => Point3D.Distance(Location, Target);
            set => Location = Target + (ViewNormal * value);
        }

        /// <summary>The camera's orientation as a quaternion (held; the stand-in orients the view from <see cref="Location"/>, <see cref="Target"/> and <see cref="Up"/>).</summary>
        public Quaternion Rotation { get; set; } = new Quaternion(0, 0, 0, 1);

        /// <summary>The screen's up direction, or null for the world Z axis (the world Y axis when looking along Z).</summary>
        public Vector3D Up { get; set; }

        /// <summary>Magnification of the view: the viewport shows its view height divided by this factor.</summary>
        public double ZoomFactor { get; set; } = 1;
    }

    public enum projectionType
    {
        Perspective,
        Orthographic,
    }

    /// <summary>One view of the workspace.</summary>
    public interface IViewport
    {
        Camera Camera { get; }

        Size Size { get; }

        /// <summary>
        /// Intersects the view ray through <paramref name="screenPoint"/> (pixels, origin top-left) with
        /// <paramref name="plane"/>; false when the ray runs parallel to it.
        /// </summary>
        bool ScreenToPlane(Point screenPoint, Plane plane, ref Point3D worldPoint);

        /// <summary>The axis triad drawn in the viewport's corner.</summary>
        devDept.Eyeshot.Control.CoordinateSystemIcon CoordinateSystemIcon { get; }
    }

    /// <summary>A workspace's entities, blocks and layers.</summary>
    public interface IWorkspace
    {
        EntityList Entities { get; }
    }

    /// <summary>What a selection reports: the entity picked.</summary>
    public class SelectedItem
    {
        public SelectedItem(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }

    /// <summary>What an overlay pass draws with.</summary>
    public class DrawSceneParams
    {
        public DrawSceneParams(RenderContextBase renderContext, Size viewportSize)
        {
            RenderContext = renderContext;
            ViewportSize = viewportSize;
        }

        public RenderContextBase RenderContext { get; }
        public ShaderParams ShaderParams { get; set; } = new ShaderParams();
        public Size ViewportSize { get; }
    }

    public enum actionType
    {
        None,
        Pan,
        Rotate,
        Zoom,
        ZoomWindow,
        SelectByPick,
        SelectByBox,
        SelectVisibleByPick,
        SelectVisibleByBox,
    }

    public enum rotationType
    {
        Trackball,
        Turntable,
        SphericalBounce,
    }

    public enum selectionFilterType
    {
        Entity,
        Vertex,
        Edge,
        Face,
    }


    public enum ModifierKey
    {
        None,
        LeftControl,
        LeftShift,
        LeftAlt,
    }

    public enum viewType
    {
        Top,
        Bottom,
        Front,
        Rear,
        Left,
        Right,
        Isometric,
        Dimetric,
        Trimetric,
        Other,
    }
}

namespace devDept
{
    /// <summary>
    /// Stand-in for Eyeshot's licence manager. The stand-in carries no licence: every unlock is refused.
    /// </summary>
    public static class LicenseManager
    {
        public static void Unlock(string key)
        {
            throw new InvalidOperationException("The Eyeshot stand-in holds no licence; unlock refused.");
        }
    }
}
