using CSiAPIv1;
using CSiLink.Utils;
using PrideZa.BimApi;
using PrideZa.Diagnostics;

namespace CSiLink.Geometry
{
	/// <summary>A frame object of ETABS: its section, its local axes' angle, and the points along it, in metres.</summary>
	public sealed class FrameGeometry
	{
		public FrameGeometry(string name, string section, double angle, IdeaVector3D start, IdeaVector3D end, IReadOnlyList<(string Point, double Position)> nodes)
		{
			Name = name;
			Section = section;
			Angle = angle;
			Start = start;
			End = end;
			Nodes = nodes;
			Length = Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2) + Math.Pow(end.Z - start.Z, 2));
		}

		public string Name { get; }

		public string Section { get; }

		/// <summary>The rotation of the local axes 2 and 3 about axis 1, in degrees.</summary>
		public double Angle { get; }

		public IdeaVector3D Start { get; }

		public IdeaVector3D End { get; }

		public double Length { get; }

		/// <summary>
		/// The points of the frame from its start to its end with their positions along it (0 at the start, 1
		/// at the end): its two end points and, between them, the points where other members meet it.
		/// </summary>
		public IReadOnlyList<(string Point, double Position)> Nodes { get; }
	}

	/// <summary>
	/// The frame objects of the ETABS model, read at once and kept until they are read again: their ends,
	/// sections and axes, and the points along each frame where the ends of other frames (or other points
	/// given) lie on it, so that a member is made of one element between each two of those points.
	/// </summary>
	public class MembersGeometry
	{
		/// <summary>How far a point may lie from a frame, in metres, and still lie on it.</summary>
		public const double Tolerance = 1e-6;

		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.geometry");

		private readonly cSapModel _sapModel;
		private readonly UnitConverter _units;
		private readonly object _gate = new object();
		private Dictionary<string, FrameGeometry> _frames;

		public MembersGeometry(cSapModel sapModel, UnitConverter units)
		{
			_sapModel = sapModel;
			_units = units;
		}

		/// <summary>The names of the frames, read when they were not yet.</summary>
		public IReadOnlyCollection<string> FrameNames => Frames().Keys;

		/// <summary>The frame of the name; null when the model has none of that name or it could not be read.</summary>
		public FrameGeometry Frame(string name) => name != null && Frames().TryGetValue(name, out FrameGeometry frame) ? frame : null;

		/// <summary>Reads the frames when they were not read yet.</summary>
		public void EnsureLoaded() => Frames();

		/// <summary>
		/// Reads the frames from the model anew. Besides the ends of other frames, the frames are divided at
		/// <paramref name="morePoints"/> where they lie on them.
		/// </summary>
		public void Load(IEnumerable<string> morePoints = null)
		{
			int count = 0;
			string[] names = null;
			if (_sapModel.FrameObj.GetNameList(ref count, ref names) != 0)
			{
				throw new InvalidOperationException("ETABS did not give the frame objects of the model.");
			}

			var read = new List<(string Name, string Start, string End, string Section, double Angle)>();
			foreach (string name in names ?? Array.Empty<string>())
			{
				string start = null, end = null, section = null, auto = null;
				double angle = 0;
				bool advanced = false;
				if (_sapModel.FrameObj.GetPoints(name, ref start, ref end) != 0
					|| _sapModel.FrameObj.GetSection(name, ref section, ref auto) != 0
					|| _sapModel.FrameObj.GetLocalAxes(name, ref angle, ref advanced) != 0)
				{
					Logger.LogWarning("Frame {Frame} could not be read and is left out", name);
					continue;
				}

				read.Add((name, start, end, section, angle));
			}

			var coordinates = new Dictionary<string, IdeaVector3D>();
			foreach (string point in read.SelectMany(f => new[] { f.Start, f.End }).Concat(morePoints ?? Enumerable.Empty<string>()))
			{
				if (!coordinates.ContainsKey(point) && Coordinates(point) is { } xyz)
				{
					coordinates.Add(point, xyz);
				}
			}

			var frames = new Dictionary<string, FrameGeometry>();
			foreach (var f in read)
			{
				if (!coordinates.TryGetValue(f.Start, out IdeaVector3D start) || !coordinates.TryGetValue(f.End, out IdeaVector3D end))
				{
					Logger.LogWarning("The points of frame {Frame} could not be read; the frame is left out", f.Name);
					continue;
				}

				var nodes = new List<(string Point, double Position)> { (f.Start, 0) };
				nodes.AddRange(coordinates
					.Where(c => c.Key != f.Start && c.Key != f.End)
					.Select(c => (Point: c.Key, Position: PositionOn(start, end, c.Value)))
					.Where(c => c.Position is > 0 and < 1)
					.OrderBy(c => c.Position)
					.Select(c => (c.Point, c.Position.Value)));
				nodes.Add((f.End, 1));
				frames.Add(f.Name, new FrameGeometry(f.Name, f.Section, f.Angle, start, end, nodes));
			}

			Logger.LogDebug("Read {Frames} frames and {Points} points", frames.Count, coordinates.Count);
			lock (_gate)
			{
				_frames = frames;
			}
		}

		/// <summary>The global coordinates of the point, in metres; null when ETABS does not give them.</summary>
		public IdeaVector3D Coordinates(string point)
		{
			double x = 0, y = 0, z = 0;
			return _sapModel.PointObj.GetCoordCartesian(point, ref x, ref y, ref z) == 0
				? new IdeaVector3D(_units.Length(x), _units.Length(y), _units.Length(z))
				: null;
		}

		private Dictionary<string, FrameGeometry> Frames()
		{
			lock (_gate)
			{
				if (_frames != null)
				{
					return _frames;
				}
			}

			Load();
			lock (_gate)
			{
				return _frames;
			}
		}

		/// <summary>
		/// Where the point lies along the segment, 0 at its start and 1 at its end; null when it lies farther
		/// than <see cref="Tolerance"/> from the segment's line or the segment has no length. A point within
		/// the tolerance of an end counts as that end.
		/// </summary>
		internal static double? PositionOn(IdeaVector3D start, IdeaVector3D end, IdeaVector3D point)
		{
			double dx = end.X - start.X, dy = end.Y - start.Y, dz = end.Z - start.Z;
			double length = Math.Sqrt(dx * dx + dy * dy + dz * dz);
			if (length <= Tolerance)
			{
				return null;
			}

			double px = point.X - start.X, py = point.Y - start.Y, pz = point.Z - start.Z;
			double along = (px * dx + py * dy + pz * dz) / length;
			double offX = px - along * dx / length, offY = py - along * dy / length, offZ = pz - along * dz / length;
			if (Math.Sqrt(offX * offX + offY * offY + offZ * offZ) > Tolerance)
			{
				return null;
			}

			return along <= Tolerance ? 0 : along >= length - Tolerance ? 1 : along / length;
		}
	}
}
