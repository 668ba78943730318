// Stand-in for Autodesk.AdvanceSteel.CADLink.Database and CADAccess: object ids, the database of the
// open model's objects by handle, and the user's selection and command line.
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.CADLink.Database
{
    /// <summary>The id of an object in the drawing's database; its handle names the object.</summary>
    public sealed class ObjectId
    {
        public ObjectId(string handle) => Handle = handle;

        public string Handle { get; }

        public override bool Equals(object obj) => obj is ObjectId other && other.Handle == Handle;

        public override int GetHashCode() => Handle?.GetHashCode() ?? 0;

        public override string ToString() => Handle;
    }
}

namespace Autodesk.AdvanceSteel.CADAccess
{
    /// <summary>An object of the model. Objects made in code and never added to the database have no handle.</summary>
    public abstract class FilerObject
    {
        private static long _nextId;

        protected FilerObject(eObjectType type)
        {
            ObjectType = type;
            ASId = Interlocked.Increment(ref _nextId);
        }

        public enum eObjectType
        {
            kBeam = 200,
            kPolyBeam = 203,
            kStraightBeam = 218,
            kUnfoldedStraightBeam = 220,
            kPlate = 300,
            kFoldingPlate = 310,
            kPlateFold = 311,
            kMultiboltPattern = 400,
            kFinitRectPattern = 401,
            kInfinitRectPattern = 402,
            kInfinitMidRectPattern = 403,
            kCirclePattern = 404,
            kSingleBoltPattern = 405,
            kAnchorPattern = 406,
            kWeldPoint = 500,
            kBMultiContourNotch = 600,
            kBMSContourNotch = 601,
            kUserAutoConstructionObject = 700,
            kUserDefinedConnectionInstance = 701,
        }

        private eObjectType ObjectType { get; }

        /// <summary>The object's number, unique in the session.</summary>
        public long ASId { get; }

        public string Handle { get; internal set; }

        /// <summary>The construction (a joint) whose run made this object; null when the user made it.</summary>
        public PassiveConstructionObject DrivingPassiveConstructionObject { get; set; }

        public bool HasDrivingPassiveConstructionObject => DrivingPassiveConstructionObject != null;

        public eObjectType Type() => ObjectType;

        /// <summary>Whether the object is of the kind or of a kind derived from it (every beam is a kBeam).</summary>
        public bool IsKindOf(eObjectType type) =>
            type == ObjectType || (type == eObjectType.kBeam && this is Modelling.Beam) || (type == eObjectType.kPlate && this is Modelling.Plate);

        public ObjectId GetObjectId() => new(Handle);

        public static FilerObject GetFilerObjectByHandle(string handle) => DatabaseManager.Find(handle);

        public override string ToString() => $"{GetType().Name} {Handle}";
    }

    /// <summary>The database of the open drawing.</summary>
    public static class DatabaseManager
    {
        private static readonly Dictionary<string, FilerObject> Objects = new(StringComparer.OrdinalIgnoreCase);

        /// <summary>Opens an object by its id; null when the database holds none.</summary>
        public static FilerObject Open(ObjectId id) => Find(id?.Handle);

        /// <summary>The ids of every object of the model.</summary>
        public static List<ObjectId> GetModelObjectIds()
        {
            lock (Objects)
            {
                return Objects.Keys.Select(h => new ObjectId(h)).ToList();
            }
        }

        internal static FilerObject Find(string handle)
        {
            if (handle == null)
            {
                return null;
            }

            lock (Objects)
            {
                return Objects.TryGetValue(handle, out var found) ? found : null;
            }
        }

        internal static IReadOnlyList<FilerObject> All()
        {
            lock (Objects)
            {
                return Objects.Values.ToList();
            }
        }

        internal static void Clear()
        {
            lock (Objects)
            {
                Objects.Clear();
            }
        }

        internal static void Add(string handle, FilerObject obj)
        {
            obj.Handle = handle;
            lock (Objects)
            {
                Objects.Add(handle, obj);
            }
        }
    }

    /// <summary>The user's side of the drawing: the selected objects and the command line.</summary>
    public static class UserInteraction
    {
        private static readonly List<ObjectId> Selected = [];
        private static readonly List<string> Messages = [];

        /// <summary>The objects the user has selected (the pick-first selection).</summary>
        public static List<ObjectId> SelectObjects()
        {
            lock (Selected)
            {
                return Selected.ToList();
            }
        }

        /// <summary>Writes a line to the command line.</summary>
        public static void WriteMessage(string message)
        {
            lock (Messages)
            {
                Messages.Add(message);
            }

            Console.WriteLine(message);
        }

        internal static void Select(IEnumerable<string> handles)
        {
            lock (Selected)
            {
                Selected.Clear();
                Selected.AddRange(handles.Select(h => new ObjectId(h)));
            }
        }

        internal static IReadOnlyList<string> TakeMessages()
        {
            lock (Messages)
            {
                var all = Messages.ToList();
                Messages.Clear();
                return all;
            }
        }
    }
}
