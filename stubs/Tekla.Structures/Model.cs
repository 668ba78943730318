// Stand-in for Tekla.Structures.Model of the Tekla Open API: the model of the running Tekla
// Structures (TeklaHost.Current), its parts (beams, polybeams, contour plates, bent plates),
// assemblies, components, welds, bolt groups and cuts (cut planes, fittings, boolean parts), with
// their coordinate systems, centre lines, report properties and solids worked out from the
// geometry the model file gives. Solids are the parts' uncut shapes, whatever creation type is
// asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.StandIn;

namespace Tekla.Structures.Model
{
	/// <summary>The model open in Tekla Structures.</summary>
	public class Model
	{
		private readonly ModelState _state = TeklaHost.Current();

		/// <summary>True when Tekla Structures runs with a model open.</summary>
		public bool GetConnectionStatus() => _state != null && _state.Open;

		public ModelInfo GetInfo() => GetConnectionStatus()
			? new ModelInfo { ModelName = _state.ModelName, ModelPath = _state.ModelPath }
			: new ModelInfo { ModelName = string.Empty, ModelPath = string.Empty };

		/// <summary>The object with the identifier's GUID; null when the model holds none.</summary>
		public ModelObject SelectModelObject(Identifier identifier) =>
			GetConnectionStatus() && _state.Objects.TryGetValue(identifier.GUID, out var found) ? found : null;
	}

	public class ModelInfo
	{
		public string ModelName { get; set; }

		public string ModelPath { get; set; }
	}

	public class ModelObjectEnumerator : IEnumerator
	{
		private readonly IReadOnlyList<ModelObject> _items;
		private int _index = -1;

		internal ModelObjectEnumerator(IEnumerable<ModelObject> items)
		{
			_items = items.ToList();
		}

		public ModelObject Current => _index >= 0 && _index < _items.Count ? _items[_index] : null;

		object IEnumerator.Current => Current;

		public int GetSize() => _items.Count;

		public bool MoveNext() => ++_index < _items.Count;

		public void Reset() => _index = -1;
	}

	public abstract class ModelObject
	{
		internal ModelState State { get; set; }

		internal Dictionary<string, object> ReportProperties { get; } = new Dictionary<string, object>(StringComparer.Ordinal);

		public Identifier Identifier { get; set; } = new Identifier();

		public virtual CoordinateSystem GetCoordinateSystem() => new CoordinateSystem();

		/// <summary>False when the object has no such double property.</summary>
		public bool GetReportProperty(string name, ref double value)
		{
			if (ReportProperties.TryGetValue(name, out var found) && found is double number)
			{
				value = number;
				return true;
			}

			return false;
		}

		/// <summary>Adds the double properties the object has among the names; true when it has all.</summary>
		public bool GetDoubleReportProperties(ArrayList names, ref Hashtable values) => Collect<double>(names, values);

		public bool GetStringReportProperties(ArrayList names, ref Hashtable values) => Collect<string>(names, values);

		private bool Collect<T>(ArrayList names, Hashtable values)
		{
			bool all = true;
			foreach (string name in names)
			{
				if (ReportProperties.TryGetValue(name, out var found) && found is T)
				{
					values[name] = found;
				}
				else
				{
					all = false;
				}
			}

			return all;
		}
	}

	public class Profile
	{
		public string ProfileString { get; set; } = string.Empty;
	}

	public class Material
	{
		public string MaterialString { get; set; } = string.Empty;
	}

	public class Offset
	{
		public double Dx { get; set; }

		public double Dy { get; set; }

		public double Dz { get; set; }
	}

	public abstract class Part : ModelObject
	{
		public string Name { get; set; } = string.Empty;

		public Profile Profile { get; set; } = new Profile();

		public Material Material { get; set; } = new Material();

		internal string CustomObjectType { get; set; } = string.Empty;

		internal Assembly Assembly { get; set; }

		public string GetCustomObjectType() => CustomObjectType;

		public Assembly GetAssembly() => Assembly;

		/// <summary>The welds that weld this part to another.</summary>
		public ModelObjectEnumerator GetWelds() => new ModelObjectEnumerator(
			State.All.OfType<BaseWeld>().Where(w => w.MainObject == this || w.SecondaryObject == this));

		/// <summary>The bolt groups through this part.</summary>
		public ModelObjectEnumerator GetBolts() => new ModelObjectEnumerator(
			State.All.OfType<BoltGroup>().Where(b => b.PartToBoltTo == this || b.PartToBeBolted == this
				|| b.OtherPartsToBolt.Contains(this)));

		/// <summary>The cuts and fittings of this part.</summary>
		public ModelObjectEnumerator GetBooleans() => new ModelObjectEnumerator(
			State.All.OfType<Boolean>().Where(b => b.Father == this));

		/// <summary>The points of the part's reference line, moved by its offsets.</summary>
		public abstract ArrayList GetCenterLine(bool withCutsFittings);

		public Solid GetSolid() => GetSolid(Solid.SolidCreationTypeEnum.NORMAL);

		public Solid GetSolid(Solid.SolidCreationTypeEnum type) => new Solid(BuildFaces());

		internal abstract IEnumerable<Tekla.Structures.Solid.Face> BuildFaces();

		/// <summary>The thickness of a plate-like part, the width of any other.</summary>
		internal virtual void Report()
		{
			var shape = ProfileShapes.Of(State, Profile.ProfileString);
			if (shape != null)
			{
				ReportProperties["WIDTH"] = shape.Width;
				ReportProperties["HEIGHT"] = shape.Height;
			}
		}
	}

	public class Beam : Part
	{
		public enum BeamTypeEnum
		{
			BEAM,
			COLUMN,
			PANEL,
			SLAB,
			STRIP_FOOTING,
			PAD_FOOTING,
		}

		public BeamTypeEnum Type { get; set; }

		public Point StartPoint { get; set; } = new Point();

		public Point EndPoint { get; set; } = new Point();

		public Offset StartPointOffset { get; set; } = new Offset();

		/// <summary>X from start to end, Y square to it towards global Z (global X for a vertical member).</summary>
		public override CoordinateSystem GetCoordinateSystem() => Frames.Member(StartPoint, EndPoint);

		public override ArrayList GetCenterLine(bool withCutsFittings)
		{
			var cs = GetCoordinateSystem();
			var shift = Frames.Along(cs, StartPointOffset.Dy, StartPointOffset.Dz);
			return new ArrayList { Frames.Add(StartPoint, shift), Frames.Add(EndPoint, shift) };
		}

		internal override IEnumerable<Tekla.Structures.Solid.Face> BuildFaces()
		{
			var line = GetCenterLine(false);
			return Solids.Swept(ProfileShapes.Of(State, Profile.ProfileString), GetCoordinateSystem(), (Point)line[0], (Point)line[1]);
		}

		internal override void Report()
		{
			base.Report();
			ReportProperties["LENGTH"] = Frames.Distance(StartPoint, EndPoint);
		}
	}

	public class PolyBeam : Part
	{
		public Contour Contour { get; set; } = new Contour();

		public override CoordinateSystem GetCoordinateSystem() =>
			Frames.Member((Point)Contour.ContourPoints[0], (Point)Contour.ContourPoints[1]);

		public override ArrayList GetCenterLine(bool withCutsFittings) => new ArrayList(Contour.ContourPoints);

		internal override IEnumerable<Tekla.Structures.Solid.Face> BuildFaces()
		{
			var shape = ProfileShapes.Of(State, Profile.ProfileString);
			var points = Contour.ContourPoints.Cast<Point>().ToList();
			for (int i = 0; i + 1 < points.Count; i++)
			{
				foreach (var face in Solids.Swept(shape, Frames.Member(points[i], points[i + 1]), points[i], points[i + 1]))
				{
					yield return face;
				}
			}
		}
	}

	public class ContourPlate : Part
	{
		public Contour Contour { get; set; } = new Contour();

		/// <summary>At the first contour point, X along the first edge, Z the contour's normal.</summary>
		public override CoordinateSystem GetCoordinateSystem() => Frames.Plate(Contour.ContourPoints.Cast<Point>().ToList());

		public override ArrayList GetCenterLine(bool withCutsFittings) => new ArrayList(Contour.ContourPoints);

		internal override IEnumerable<Tekla.Structures.Solid.Face> BuildFaces() =>
			Solids.Plate(Contour.ContourPoints.Cast<Point>().ToList(), ProfileShapes.PlateThickness(Profile.ProfileString));

		internal override void Report() => ReportProperties["WIDTH"] = ProfileShapes.PlateThickness(Profile.ProfileString);
	}

	public class BentPlate : Part
	{
		public ConnectiveGeometry Geometry { get; set; } = new ConnectiveGeometry();

		public override CoordinateSystem GetCoordinateSystem() => Frames.Plate(Geometry.Polygons.First().Contour.ContourPoints.Cast<Point>().ToList());

		public override ArrayList GetCenterLine(bool withCutsFittings) =>
			new ArrayList(Geometry.Polygons.SelectMany(p => p.Contour.ContourPoints.Cast<Point>()).ToList());

		/// <summary>The flats as plates; the bends add no faces.</summary>
		internal override IEnumerable<Tekla.Structures.Solid.Face> BuildFaces() =>
			Geometry.Polygons.SelectMany(p => Solids.Plate(p.Contour.ContourPoints.Cast<Point>().ToList(), ProfileShapes.PlateThickness(Profile.ProfileString)));

		internal override void Report() => ReportProperties["WIDTH"] = ProfileShapes.PlateThickness(Profile.ProfileString);
	}

	public class Contour
	{
		public ArrayList ContourPoints { get; set; } = new ArrayList();
	}

	public class ContourPoint : Point
	{
		public ContourPoint()
		{
		}

		public ContourPoint(Point point) : base(point)
		{
		}
	}

	/// <summary>The sheets and bends of a bent plate, in order.</summary>
	public class ConnectiveGeometry
	{
		internal List<object> Nodes { get; } = new List<object>();

		internal IEnumerable<PolygonNode> Polygons => Nodes.OfType<PolygonNode>();

		public GeometrySectionEnumerator GetGeometryEnumerator() => new GeometrySectionEnumerator(Nodes.Select(n => new GeometrySection(n)).ToList());
	}

	public class GeometrySection
	{
		internal GeometrySection(object node)
		{
			GeometryNode = node;
		}

		/// <summary>A <see cref="PolygonNode"/> or a <see cref="CylindricalSurfaceNode"/>.</summary>
		public object GeometryNode { get; }
	}

	public class GeometrySectionEnumerator
	{
		private readonly List<GeometrySection> _sections;
		private int _index = -1;

		internal GeometrySectionEnumerator(List<GeometrySection> sections)
		{
			_sections = sections;
		}

		public GeometrySection Current => _index >= 0 && _index < _sections.Count ? _sections[_index] : null;

		public bool MoveNext() => ++_index < _sections.Count;
	}

	public class PolygonNode
	{
		public Contour Contour { get; set; } = new Contour();
	}

	public class CylindricalSurfaceNode
	{
		public CylindricalSurface Surface { get; set; }
	}

	public class CylindricalSurface
	{
		public double Radius { get; set; }

		public LineSegment SideBoundary1 { get; set; }

		public LineSegment SideBoundary2 { get; set; }

		public Vector EndFaceNormal1 { get; set; }
	}

	public class Assembly : ModelObject
	{
		internal Part MainPart { get; set; }

		internal List<Part> Secondaries { get; } = new List<Part>();

		internal List<Assembly> SubAssemblies { get; } = new List<Assembly>();

		public ModelObject GetMainPart() => MainPart;

		public ArrayList GetSecondaries() => new ArrayList(Secondaries);

		public ArrayList GetSubAssemblies() => new ArrayList(SubAssemblies);
	}

	public abstract class BaseComponent : ModelObject
	{
		internal List<ModelObject> Children { get; } = new List<ModelObject>();

		public ModelObjectEnumerator GetChildren() => new ModelObjectEnumerator(Children);
	}

	public class Component : BaseComponent
	{
	}

	/// <summary>A cut or a fitting of its <see cref="Father"/>.</summary>
	public abstract class Boolean : ModelObject
	{
		public ModelObject Father { get; set; }
	}

	public class Plane
	{
		public Point Origin { get; set; } = new Point();

		public Vector AxisX { get; set; } = new Vector(1, 0, 0);

		public Vector AxisY { get; set; } = new Vector(0, 1, 0);
	}

	public class CutPlane : Boolean
	{
		public Plane Plane { get; set; } = new Plane();
	}

	public class Fitting : Boolean
	{
		public Plane Plane { get; set; } = new Plane();
	}

	public class BooleanPart : Boolean
	{
		public enum BooleanTypeEnum
		{
			BOOLEAN_ADD,
			BOOLEAN_CUT,
			BOOLEAN_WELDPREP,
		}

		public BooleanTypeEnum Type { get; set; } = BooleanTypeEnum.BOOLEAN_CUT;

		/// <summary>The part whose volume is cut away (or added).</summary>
		public Part OperativePart { get; set; }
	}

	/// <summary>The Tekla Structures settings of the running session.</summary>
	public static class TeklaStructuresSettings
	{
		/// <summary>False when the option is not set.</summary>
		public static bool GetAdvancedOption(string name, ref bool value)
		{
			var state = TeklaHost.Current();
			if (state != null && state.AdvancedOptions.TryGetValue(name, out var set))
			{
				value = set;
				return true;
			}

			return false;
		}
	}
}
