// The stand-in's own side of the Tekla Open API stand-in: the state of the running Tekla Structures
// (whether a model is open, its objects, the user's selection, the profile and material catalogs,
// the advanced options), read from a JSON model file, and the geometry the model objects work out
// from it (coordinate systems, profile sections, solids). The file is read again whenever it
// changes, as a running Tekla shows the model as it is now.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TeklaFace = Tekla.Structures.Solid.Face;

namespace Tekla.Structures.StandIn
{
	/// <summary>Where the stand-in finds the running Tekla Structures' model.</summary>
	public static class TeklaHost
	{
		/// <summary>The setting naming the model file when <see cref="ModelFile"/> is not set.</summary>
		public const string ModelSetting = "TEKLA_STANDIN_MODEL";

		private static readonly object Gate = new object();
		private static string _loadedPath;
		private static DateTime _loadedStamp;
		private static ModelState _loaded;

		/// <summary>The model file; null to take it from <see cref="ModelSetting"/>. No file: Tekla does not run.</summary>
		public static string ModelFile { get; set; }

		/// <summary>The last text shown on Tekla's status line.</summary>
		public static string LastPrompt { get; private set; }

		public static ModelState Current()
		{
			string path = ModelFile ?? Environment.GetEnvironmentVariable(ModelSetting);
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				return null;
			}

			lock (Gate)
			{
				DateTime stamp = File.GetLastWriteTimeUtc(path);
				if (_loaded == null || _loadedPath != path || _loadedStamp != stamp)
				{
					_loaded = ModelState.Load(path);
					_loadedPath = path;
					_loadedStamp = stamp;
				}

				return _loaded;
			}
		}

		internal static void Prompt(string text)
		{
			LastPrompt = text;
			Console.Error.WriteLine("Tekla Structures: " + text);
		}
	}

	/// <summary>A profile of the profile catalog, dimensions in millimetres.</summary>
	internal sealed class CatalogProfile
	{
		public string Name;
		public string Type;
		public Dictionary<string, double> Parameters = new Dictionary<string, double>(StringComparer.Ordinal);
	}

	public sealed class ModelState
	{
		internal string FilePath;
		internal bool Open;
		internal string ModelName;
		internal string ModelPath;
		internal readonly Dictionary<Guid, ModelObject> Objects = new Dictionary<Guid, ModelObject>();
		internal readonly List<Guid> Selected = new List<Guid>();
		internal readonly Dictionary<string, CatalogProfile> Profiles = new Dictionary<string, CatalogProfile>(StringComparer.Ordinal);
		internal readonly Dictionary<string, string> Materials = new Dictionary<string, string>(StringComparer.Ordinal);
		internal readonly Dictionary<string, bool> AdvancedOptions = new Dictionary<string, bool>(StringComparer.Ordinal);

		internal IEnumerable<ModelObject> All => Objects.Values;

		/// <summary>Writes the user's new selection into the model file.</summary>
		internal void Select(IEnumerable<Guid> guids)
		{
			Selected.Clear();
			Selected.AddRange(guids);
			var root = JsonNode.Parse(File.ReadAllText(FilePath)).AsObject();
			root["selected"] = new JsonArray(Selected.Select(g => (JsonNode)g.ToString()).ToArray());
			File.WriteAllText(FilePath, root.ToJsonString());
		}

		internal static ModelState Load(string path)
		{
			var root = JsonNode.Parse(File.ReadAllText(path)).AsObject();
			var state = new ModelState
			{
				FilePath = path,
				Open = (bool?)root["open"] ?? true,
				ModelName = (string)root["modelName"] ?? string.Empty,
				ModelPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), (string)root["modelPath"] ?? string.Empty),
			};

			foreach (var profile in Array(root["profiles"]))
			{
				var entry = new CatalogProfile { Name = (string)profile["name"], Type = (string)profile["type"] };
				foreach (var pair in profile.AsObject().Where(p => p.Value is JsonValue && p.Key != "name" && p.Key != "type"))
				{
					entry.Parameters[pair.Key] = (double)pair.Value;
				}

				state.Profiles[entry.Name] = entry;
			}

			foreach (var material in Array(root["materials"]))
			{
				state.Materials[(string)material["name"]] = (string)material["type"];
			}

			foreach (var option in root["advancedOptions"]?.AsObject() ?? new JsonObject())
			{
				state.AdvancedOptions[option.Key] = (bool)option.Value;
			}

			var definitions = new List<(JsonObject Json, ModelObject Object)>();
			foreach (var json in Array(root["objects"]))
			{
				Create(state, json, definitions);
			}

			foreach (var (json, item) in definitions)
			{
				Connect(state, json, item);
			}

			foreach (var part in state.Objects.Values.OfType<Part>().Where(p => p.Assembly == null).ToList())
			{
				var assembly = new Assembly { State = state, MainPart = part, Identifier = new Identifier(Derived("assembly", part.Identifier.GUID)) };
				part.Assembly = assembly;
				state.Objects[assembly.Identifier.GUID] = assembly;
			}

			foreach (var part in state.Objects.Values.OfType<Part>())
			{
				part.Report();
			}

			state.Selected.AddRange(Array(root["selected"], n => Guid.Parse((string)n)));
			return state;
		}

		private static ModelObject Create(ModelState state, JsonObject json, List<(JsonObject, ModelObject)> definitions)
		{
			string kind = (string)json["kind"];
			ModelObject item = kind switch
			{
				"beam" => new Beam
				{
					Type = Enum.Parse<Beam.BeamTypeEnum>((string)json["type"] ?? "BEAM"),
					StartPoint = P(json["start"]),
					EndPoint = P(json["end"]),
					StartPointOffset = json["offset"] is JsonArray offset
						? new Offset { Dx = (double)offset[0], Dy = (double)offset[1], Dz = (double)offset[2] }
						: new Offset(),
				},
				"polyBeam" => new PolyBeam { Contour = Contour(json["points"]) },
				"contourPlate" => new ContourPlate { Contour = Contour(json["contour"]) },
				"bentPlate" => BentPlate(json),
				"weld" => new Weld(),
				"polygonWeld" => new PolygonWeld(),
				"bolts" => new BoltXYList(),
				"cutPlane" => new CutPlane { Plane = Plane(json) },
				"fitting" => new Fitting { Plane = Plane(json) },
				"booleanPart" => new BooleanPart
				{
					Type = Enum.Parse<BooleanPart.BooleanTypeEnum>((string)json["booleanType"] ?? "BOOLEAN_CUT"),
					OperativePart = (Part)Create(state, json["operative"].AsObject(), definitions),
				},
				"assembly" => new Assembly(),
				"component" => new Component(),
				_ => throw new InvalidDataException($"The model file holds an object of unknown kind '{kind}'."),
			};

			item.State = state;
			item.Identifier = new Identifier((string)json["guid"]) { ID = state.Objects.Count + 1 };
			if (item is Part part)
			{
				part.Name = (string)json["name"] ?? string.Empty;
				part.Profile.ProfileString = (string)json["profile"] ?? string.Empty;
				part.Material.MaterialString = (string)json["material"] ?? string.Empty;
				part.CustomObjectType = (string)json["customObjectType"] ?? string.Empty;
			}

			state.Objects.Add(item.Identifier.GUID, item);
			definitions.Add((json, item));
			return item;
		}

		/// <summary>Sets what the objects refer to, once all of them exist.</summary>
		private static void Connect(ModelState state, JsonObject json, ModelObject item)
		{
			switch (item)
			{
				case BaseWeld weld:
					weld.MainObject = Find<ModelObject>(state, json["main"]);
					weld.SecondaryObject = Find<ModelObject>(state, json["secondary"]);
					weld.TypeAbove = Enum.Parse<BaseWeld.WeldTypeEnum>((string)json["typeAbove"] ?? "WELD_TYPE_NONE");
					weld.TypeBelow = Enum.Parse<BaseWeld.WeldTypeEnum>((string)json["typeBelow"] ?? "WELD_TYPE_NONE");
					weld.SizeAbove = (double?)json["sizeAbove"] ?? 0;
					weld.SizeBelow = (double?)json["sizeBelow"] ?? 0;
					weld.EffectiveThroatAbove = (double?)json["throatAbove"] ?? 0;
					weld.EffectiveThroatBelow = (double?)json["throatBelow"] ?? 0;
					weld.AroundWeld = (bool?)json["around"] ?? false;
					weld.IntermittentType = Enum.Parse<BaseWeld.WeldIntermittentTypeEnum>((string)json["intermittent"] ?? "CONTINUOUS");
					weld.LengthAbove = (double?)json["lengthAbove"] ?? 0;
					weld.LengthBelow = (double?)json["lengthBelow"] ?? 0;
					weld.PitchAbove = (double?)json["pitchAbove"] ?? 0;
					weld.PitchBelow = (double?)json["pitchBelow"] ?? 0;
					weld.Path.AddRange(Array(json["path"], n => P(n)));
					weld.Legs.AddRange(Array(json["legs"], n => new Vector(P(n)).GetNormal()));
					break;
				case BoltXYList bolts:
					bolts.PartToBoltTo = Find<Part>(state, json["partToBoltTo"]);
					bolts.PartToBeBolted = Find<Part>(state, json["partToBeBolted"]);
					bolts.OtherPartsToBolt.AddRange(Array(json["others"], n => Find<Part>(state, n)).ToList());
					bolts.FirstPosition = P(json["first"]);
					bolts.SecondPosition = P(json["second"]);
					bolts.Up = new Vector(P(json["up"]));
					bolts.X.AddRange(Array(json["x"], n => (double)n));
					bolts.Y.AddRange(Array(json["y"], n => (double)n));
					bolts.Length = (double)json["length"];
					bolts.ReportProperties["DIAMETER"] = (double)json["diameter"];
					bolts.ReportProperties["LENGTH"] = bolts.Length;
					bolts.ReportProperties["BOLT_STANDARD"] = (string)json["standard"];
					bolts.ReportProperties["GRADE"] = (string)json["grade"];
					break;
				case Tekla.Structures.Model.Boolean boolean:
					boolean.Father = Find<ModelObject>(state, json["father"]);
					break;
				case Assembly assembly:
					assembly.MainPart = Find<Part>(state, json["main"]);
					assembly.Secondaries.AddRange(Array(json["secondaries"], n => Find<Part>(state, n)));
					assembly.SubAssemblies.AddRange(Array(json["subAssemblies"], n => Find<Assembly>(state, n)));
					foreach (var part in assembly.Secondaries.Prepend(assembly.MainPart))
					{
						part.Assembly = assembly;
					}

					break;
				case Component component:
					component.Children.AddRange(Array(json["children"], n => Find<ModelObject>(state, n)));
					break;
			}
		}

		private static BentPlate BentPlate(JsonObject json)
		{
			var plate = new BentPlate();
			foreach (var section in Array(json["sections"]))
			{
				if (section["polygon"] is JsonArray polygon)
				{
					plate.Geometry.Nodes.Add(new PolygonNode { Contour = Contour(polygon) });
				}
				else
				{
					var bend = section["bend"];
					plate.Geometry.Nodes.Add(new CylindricalSurfaceNode
					{
						Surface = new CylindricalSurface
						{
							Radius = (double)bend["radius"],
							SideBoundary1 = new LineSegment(P(bend["side1"][0]), P(bend["side1"][1])),
							SideBoundary2 = new LineSegment(P(bend["side2"][0]), P(bend["side2"][1])),
							EndFaceNormal1 = new Vector(P(bend["endFaceNormal"])),
						},
					});
				}
			}

			return plate;
		}

		private static Tekla.Structures.Model.Plane Plane(JsonObject json) => new Tekla.Structures.Model.Plane
		{
			Origin = P(json["origin"]),
			AxisX = new Vector(P(json["axisX"])),
			AxisY = new Vector(P(json["axisY"])),
		};

		private static Contour Contour(JsonNode points)
		{
			var contour = new Contour();
			foreach (var point in Array(points, n => P(n)))
			{
				contour.ContourPoints.Add(new ContourPoint(point));
			}

			return contour;
		}

		private static T Find<T>(ModelState state, JsonNode guid) where T : ModelObject
		{
			if (guid == null)
			{
				return null;
			}

			return state.Objects.TryGetValue(Guid.Parse((string)guid), out var found)
				? (T)found
				: throw new InvalidDataException($"The model file refers to '{guid}', which it does not hold.");
		}

		private static Point P(JsonNode xyz) => new Point((double)xyz[0], (double)xyz[1], (double)xyz[2]);

		private static IEnumerable<JsonObject> Array(JsonNode node) => Array(node, n => n.AsObject());

		private static IEnumerable<T> Array<T>(JsonNode node, Func<JsonNode, T> read) =>
			node is JsonArray array ? array.Select(read).ToList() : Enumerable.Empty<T>();

		/// <summary>A GUID of its own for an object the file leaves implicit.</summary>
		private static Guid Derived(string what, Guid from) =>
			new Guid(MD5.HashData(Encoding.UTF8.GetBytes(what + ":" + from)));
	}

	/// <summary>Coordinate systems of the model objects.</summary>
	internal static class Frames
	{
		public static Vector Between(Point from, Point to) => new Vector(to.X - from.X, to.Y - from.Y, to.Z - from.Z);

		public static Point Add(Point point, Vector shift) => new Point(point.X + shift.X, point.Y + shift.Y, point.Z + shift.Z);

		public static Point Middle(Point a, Point b) => new Point((a.X + b.X) / 2, (a.Y + b.Y) / 2, (a.Z + b.Z) / 2);

		public static double Distance(Point a, Point b) => Between(a, b).GetLength();

		/// <summary>The part of <paramref name="toward"/> square to <paramref name="axis"/>, as a unit vector.</summary>
		public static Vector Square(Vector toward, Vector axis)
		{
			var x = axis.GetNormal();
			return (toward - x * Vector.Dot(toward, x)).GetNormal();
		}

		public static Vector AnySquare(Vector axis)
		{
			var x = axis.GetNormal();
			return Square(Math.Abs(x.Z) < 0.999 ? new Vector(0, 0, 1) : new Vector(1, 0, 0), x);
		}

		/// <summary>At the start, X to the end, Y towards global Z (global X for a vertical member).</summary>
		public static CoordinateSystem Member(Point start, Point end)
		{
			var x = Between(start, end).GetNormal();
			return new CoordinateSystem(new Point(start), x, AnySquare(x));
		}

		/// <summary>At the first point, X along the first edge, Z the polygon's normal.</summary>
		public static CoordinateSystem Plate(IReadOnlyList<Point> points)
		{
			var x = Between(points[0], points[1]).GetNormal();
			var y = Vector.Cross(Normal(points), x).GetNormal();
			return new CoordinateSystem(new Point(points[0]), x, y);
		}

		/// <summary>The shift by <paramref name="dy"/> along Y and <paramref name="dz"/> along Z of the system.</summary>
		public static Vector Along(CoordinateSystem cs, double dy, double dz)
		{
			var z = Vector.Cross(cs.AxisX, cs.AxisY).GetNormal();
			return cs.AxisY.GetNormal() * dy + z * dz;
		}

		/// <summary>The point in the system's unit axes.</summary>
		public static Point ToLocal(CoordinateSystem cs, Point point)
		{
			var x = cs.AxisX.GetNormal();
			var y = Square(cs.AxisY, x);
			var z = Vector.Cross(x, y);
			var d = Between(cs.Origin, point);
			return new Point(Vector.Dot(d, x), Vector.Dot(d, y), Vector.Dot(d, z));
		}

		/// <summary>The unit normal of a polygon (Newell), turning counter-clockwise about it.</summary>
		public static Vector Normal(IReadOnlyList<Point> points)
		{
			var n = new Vector();
			for (int i = 0; i < points.Count; i++)
			{
				var p = points[i];
				var q = points[(i + 1) % points.Count];
				n.X += (p.Y - q.Y) * (p.Z + q.Z);
				n.Y += (p.Z - q.Z) * (p.X + q.X);
				n.Z += (p.X - q.X) * (p.Y + q.Y);
			}

			return n.GetNormal();
		}
	}

	/// <summary>The faces of swept and extruded shapes.</summary>
	internal static class Solids
	{
		/// <summary>The profile's section at the start, in the member's Y and Z, swept to the end; none for a profile without a section.</summary>
		public static IEnumerable<TeklaFace> Swept(ProfileShape shape, CoordinateSystem cs, Point start, Point end)
		{
			if (shape == null)
			{
				return Enumerable.Empty<TeklaFace>();
			}

			var y = cs.AxisY.GetNormal();
			var z = Vector.Cross(cs.AxisX, cs.AxisY).GetNormal();
			var section = shape.Section.Select(p => Frames.Add(start, y * p.Y + z * p.Z)).ToList();
			return Prism(section, Frames.Between(start, end));
		}

		/// <summary>A plate of the given thickness whose mid-plane is the contour.</summary>
		public static IEnumerable<TeklaFace> Plate(IReadOnlyList<Point> contour, double thickness)
		{
			var n = Frames.Normal(contour);
			var bottom = contour.Select(p => Frames.Add(p, n * (-thickness / 2))).ToList();
			return Prism(bottom, n * thickness);
		}

		/// <summary>The triangle of the legs at each point of the path, swept along each run.</summary>
		public static IEnumerable<TeklaFace> Fillet(IReadOnlyList<Point> path, Vector leg1, Vector leg2, double size)
		{
			for (int i = 0; i + 1 < path.Count; i++)
			{
				var p = path[i];
				var triangle = new List<Point> { p, Frames.Add(p, leg1 * size), Frames.Add(p, leg2 * size) };
				foreach (var face in Prism(triangle, Frames.Between(p, path[i + 1])))
				{
					yield return face;
				}
			}
		}

		/// <summary>The polygon moved by the offset: both caps and a side per edge, each normal outward.</summary>
		public static IEnumerable<TeklaFace> Prism(IReadOnlyList<Point> polygon, Vector offset)
		{
			var d = offset.GetNormal();
			var bottom = Vector.Dot(Frames.Normal(polygon), d) < 0 ? polygon.Reverse().ToList() : polygon.ToList();
			var top = bottom.Select(p => Frames.Add(p, offset)).ToList();
			var faces = new List<TeklaFace>
			{
				new TeklaFace(d * -1, new[] { bottom.AsEnumerable().Reverse().ToList() }),
				new TeklaFace(new Vector(d), new[] { top }),
			};
			for (int i = 0; i < bottom.Count; i++)
			{
				int j = (i + 1) % bottom.Count;
				var edge = Frames.Between(bottom[i], bottom[j]);
				faces.Add(new TeklaFace(Vector.Cross(edge, d).GetNormal(), new[] { new List<Point> { bottom[i], bottom[j], top[j], top[i] } }));
			}

			return faces;
		}
	}

	/// <summary>A profile's section in the member's Y (height) and Z (width), in millimetres.</summary>
	internal sealed class ProfileShape
	{
		public List<(double Y, double Z)> Section = new List<(double Y, double Z)>();
		public double Width;
		public double Height;
	}

	internal static class ProfileShapes
	{
		/// <summary>
		/// I, L and U sections of the catalog and parametric plates "PL&lt;thickness&gt;*&lt;width&gt;" (whose
		/// width is their thickness, as Tekla reports it); null for any other profile.
		/// </summary>
		public static ProfileShape Of(ModelState state, string profile)
		{
			if (state.Profiles.TryGetValue(profile, out var entry))
			{
				double h = entry.Parameters["h"], b = entry.Parameters["b"];
				double t = entry.Parameters.GetValueOrDefault("t"), s = entry.Parameters.GetValueOrDefault("s", t);
				var shape = new ProfileShape { Width = b, Height = h };
				switch (entry.Type)
				{
					case "I":
						shape.Section.AddRange(new[]
						{
							(-h / 2, -b / 2), (-h / 2, b / 2), (-h / 2 + t, b / 2), (-h / 2 + t, s / 2), (h / 2 - t, s / 2), (h / 2 - t, b / 2),
							(h / 2, b / 2), (h / 2, -b / 2), (h / 2 - t, -b / 2), (h / 2 - t, -s / 2), (-h / 2 + t, -s / 2), (-h / 2 + t, -b / 2),
						});
						return shape;
					case "L":
						shape.Section.AddRange(new[] { (-h / 2, -b / 2), (h / 2, -b / 2), (h / 2, -b / 2 + t), (-h / 2 + t, -b / 2 + t), (-h / 2 + t, b / 2), (-h / 2, b / 2) });
						return shape;
					case "U":
						shape.Section.AddRange(new[]
						{
							(-h / 2, -b / 2), (-h / 2, b / 2), (-h / 2 + t, b / 2), (-h / 2 + t, -b / 2 + s),
							(h / 2 - t, -b / 2 + s), (h / 2 - t, b / 2), (h / 2, b / 2), (h / 2, -b / 2),
						});
						return shape;
					default:
						return null;
				}
			}

			var plate = ParametricPlate(profile);
			if (plate == null || plate.Value.Width <= 0)
			{
				return null;
			}

			var (thickness, width) = plate.Value;
			return new ProfileShape
			{
				Width = thickness,
				Height = width,
				Section = { (-width / 2, -thickness / 2), (width / 2, -thickness / 2), (width / 2, thickness / 2), (-width / 2, thickness / 2) },
			};
		}

		public static double PlateThickness(string profile) => ParametricPlate(profile)?.Thickness ?? 0;

		/// <summary>"PL20*200" gives (20, 200), "PL20" gives (20, 0); null for a profile that is not a plate.</summary>
		public static (double Thickness, double Width)? ParametricPlate(string profile)
		{
			if (profile == null || !profile.StartsWith("PL", StringComparison.Ordinal))
			{
				return null;
			}

			var parts = profile.Substring(2).Split('*');
			if (parts.Length > 2 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double thickness))
			{
				return null;
			}

			double width = 0;
			if (parts.Length == 2 && !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out width))
			{
				return null;
			}

			return (thickness, width);
		}
	}
}
