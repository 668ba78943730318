/*
 * Reads the workbook's sheets in dependency order: materials before cross-sections, nodes before
 * members, load groups before load cases, and members and load cases before internal forces. Each
 * later sheet names rows of an earlier one, and Find resolves those names, throwing
 * FormatException when a name is unknown. Duplicate names within a sheet throw from ToDictionary
 * or Dictionary.Add. The returned SAFModel lists nodes, members and load cases. Materials,
 * sections and groups are reachable only through the objects that refer to them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimApi.Results;
using PrideZa.BimApiLink.BimApi;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Model;

namespace PrideZa.SAF2IOM.BimApi
{
	/// <summary>
	/// Reads a SAF workbook into objects of the BIM API: materials, cross-sections, point connections,
	/// curve members (one element per pair of consecutive nodes), load groups, load cases and the
	/// members' internal forces. Lengths are in metres, forces in kN and moments in kNm, as SAF writes
	/// them; the BIM API takes N and Nm.
	/// </summary>
	public class Saf2BimApiModelConverter
	{
		/// <summary>Nodes closer than this (m) coincide.</summary>
		private const double CoincidenceTolerance = 1e-6;

		/// <summary>
		/// When skipMembersWithCoincidentNodes is false, a member with coincident nodes is kept
		/// with a zero-length segment, whose local x then falls back to global X.
		/// </summary>
		public SAFModel Convert(string path, CountryCode countryCode, bool skipMembersWithCoincidentNodes)
		{
			SafWorkbook book = SafWorkbook.Read(path);
			var model = new SAFModel { CountryCode = countryCode };

			// A "Type" of "Concrete" in any case gives a concrete material; any other text gives
			// steel.
			var materials = book.Sheet("StructuralMaterial").ToDictionary(
				row => row.Text("Name"),
				row => (IIdeaMaterial)new IdeaMaterialByName("material:" + row.Text("Name"))
				{
					Name = row.Text("Name"),
					MaterialType = row.Text("Type").Equals("Concrete", StringComparison.OrdinalIgnoreCase) ? MaterialType.Concrete : MaterialType.Steel,
				});

			// A catalogue section is known by its profile's name; the SAF name is what the user called it.
			var sections = book.Sheet("StructuralCrossSection").ToDictionary(
				row => row.Text("Name"),
				row => new IdeaCrossSectionByName("css:" + row.Text("Name"))
				{
					Name = row.Text("Profile").Length > 0 ? row.Text("Profile") : row.Text("Name"),
					Material = Find(materials, row.Text("Material"), "material"),
				});

			// Nodes are keyed by name because members list their nodes by name; model.Nodes keeps
			// the sheet's order.
			var nodes = new Dictionary<string, SafNode>();
			foreach (SafRow row in book.Sheet("StructuralPointConnection"))
			{
				var node = new SafNode(row.Id("Id"), row.Text("Name"),
					new IdeaVector3D(row.Number("Coordinate X [m]"), row.Number("Coordinate Y [m]"), row.Number("Coordinate Z [m]")));
				nodes.Add(node.Name, node);
				model.Nodes.Add(node);
			}

			// A group type or relation that does not parse as the enum, ignoring case, falls back
			// to Permanent and Standard.
			var groups = book.Sheet("StructuralLoadGroup").ToDictionary(
				row => row.Text("Name"),
				row => new IdeaLoadGroup("loadgroup:" + row.Text("Name"))
				{
					Name = row.Text("Name"),
					GroupType = Enum.TryParse(row.Text("Load group type"), true, out LoadGroupType type) ? type : LoadGroupType.Permanent,
					Relation = Enum.TryParse(row.Text("Relation"), true, out Relation relation) ? relation : Relation.Standard,
				});

			var loadCases = new Dictionary<string, IIdeaLoadCase>();
			foreach (SafRow row in book.Sheet("StructuralLoadCase"))
			{
				// Any action type other than "Permanent" makes the case variable, with the subtype
				// "other"; an empty "Load group" leaves LoadGroup null.
				bool permanent = row.Text("Action type").Equals("Permanent", StringComparison.OrdinalIgnoreCase);
				var loadCase = new IdeaLoadCase("loadcase:" + row.Text("Name"))
				{
					Name = row.Text("Name"),
					Description = row.Text("Description"),
					LoadType = permanent ? LoadCaseType.typePermanent : LoadCaseType.typeVariable,
					Type = permanent ? LoadCaseSubType.subtypePermanentStatic : LoadCaseSubType.subtypeVariableOther,
					LoadGroup = row.Text("Load group").Length == 0 ? null : Find(groups, row.Text("Load group"), "load group"),
				};
				loadCases.Add(loadCase.Name, loadCase);
				model.LoadCases.Add(loadCase);
			}

			var members = new Dictionary<string, SafMember1D>();
			foreach (SafRow row in book.Sheet("StructuralCurveMember"))
			{
				var member = new SafMember1D(row.Id("Id"), row.Text("Name"))
				{
					Type = row.Text("Type").Equals("Truss", StringComparison.OrdinalIgnoreCase) ? Member1DType.Truss1D : Member1DType.Beam1D,
					CrossSection = Find(sections, row.Text("Cross section"), "cross-section"),
				};
				// Node names are split on ';', trimmed and stripped of empty entries, so "N1;
				// N2;;N3" gives three nodes.
				member.Nodes.AddRange(row.Text("Nodes").Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
					.Select(name => Find(nodes, name, "node")));
				if (member.Nodes.Count < 2)
				{
					throw new FormatException($"SAF member '{member.Name}' has fewer than two nodes.");
				}

				// This is the first index i from 1 whose node lies within 1e-6 m of node i-1.
				// FirstOrDefault yields 0 when there is none, and 0 can never be a hit because the
				// range starts at 1. For nodes at x = 0, 0 and 1, it gives 1.
				int coincident = Enumerable.Range(1, member.Nodes.Count - 1)
					.FirstOrDefault(i => SafMember1D.Distance(member.Nodes[i - 1].Vector, member.Nodes[i].Vector) < CoincidenceTolerance);
				// A withheld member is not put into members, so ReadInternalForces passes over its
				// result rows.
				if (coincident > 0 && skipMembersWithCoincidentNodes)
				{
					model.SkippedMembers.Add(new SkippedSafMember(member.Id, member.Name, member.Nodes[coincident - 1].Name, member.Nodes[coincident].Name));
					continue;
				}

				// Degrees to radians, with 0 as the fallback handed to Number; 90° gives π/2.
				double rotation = row.Number("LCS Rotation [deg]", 0) * Math.PI / 180;
				// Each consecutive pair of nodes makes one element, numbered from 1. A member "B"
				// with three nodes gets "B.1" and "B.2".
				for (int i = 1; i < member.Nodes.Count; i++)
				{
					var segment = new IdeaLineSegment3D($"segment:{member.Id}:{i}")
					{
						StartNode = member.Nodes[i - 1],
						EndNode = member.Nodes[i],
						LocalCoordinateSystem = LocalSystem(member.Nodes[i - 1].Vector, member.Nodes[i].Vector),
					};
					member.Elements.Add(new IdeaElement1D($"element:{member.Id}:{i}")
					{
						Name = $"{member.Name}.{i}",
						Segment = segment,
						StartCrossSection = member.CrossSection,
						EndCrossSection = member.CrossSection,
						RotationRx = rotation,
					});
				}

				members.Add(member.Name, member);
				model.Members.Add(member);
			}

			// Must run after members and load cases are filled, since result rows name both.
			ReadInternalForces(book, members, loadCases);
			return model;
		}

		/// <summary>
		/// The sections of each member under each load case, at their distance from the member's start
		/// given as a fraction of its length. Rows of withheld members are passed over.
		/// </summary>
		private static void ReadInternalForces(SafWorkbook book, Dictionary<string, SafMember1D> members, Dictionary<string, IIdeaLoadCase> loadCases)
		{
			// Rows are grouped by member name; an unknown or withheld member is skipped.
			foreach (var byMember in book.Sheet("ResultInternalForce1D").GroupBy(row => row.Text("Member")))
			{
				if (!members.TryGetValue(byMember.Key, out SafMember1D member))
				{
					continue;
				}

				double length = member.Length;
				var result = new SafResult();
				// Rows at the same dx form one section, in increasing dx. The position is dx
				// divided by the member's length, clamped to 0..1, and 0 when the length is 0.
				// With a length of 4 m, dx 1 gives 0.25 and dx 4.0001 gives 1.
				foreach (var atPosition in byMember.GroupBy(row => row.Number("dx [m]")).OrderBy(g => g.Key))
				{
					var section = new SafSection(length > 0 ? Math.Clamp(atPosition.Key / length, 0, 1) : 0);
					foreach (SafRow row in atPosition)
					{
						// kN and kNm are multiplied by 1e3 into N and Nm, so 2.5 kN becomes 2500
						// N. An unknown load case name throws.
						section.ResultList.Add(new SafSectionResult(Find(loadCases, row.Text("Load case"), "load case"), new InternalForcesData
						{
							N = row.Number("N [kN]") * 1e3,
							Qy = row.Number("Vy [kN]") * 1e3,
							Qz = row.Number("Vz [kN]") * 1e3,
							Mx = row.Number("Mx [kNm]") * 1e3,
							My = row.Number("My [kNm]") * 1e3,
							Mz = row.Number("Mz [kNm]") * 1e3,
						}));
					}

					result.SectionList.Add(section);
				}

				// One result holds every load case at every section of the member.
				member.Results.Add(result);
			}
		}

		/// <summary>
		/// The member's local system: x along it, y horizontal (global Y for a vertical member) and z
		/// completing the right-handed system.
		/// </summary>
		private static CoordSystem LocalSystem(IdeaVector3D start, IdeaVector3D end)
		{
			// Unit vector from start to end; a zero-length segment falls back to global X.
			double length = SafMember1D.Distance(start, end);
			var x = length > 0
				? new[] { (end.X - start.X) / length, (end.Y - start.Y) / length, (end.Z - start.Z) / length }
				: new[] { 1.0, 0, 0 };
			double[] y;
			// A segment within 1e-9 of vertical has no horizontal direction to take, so y is
			// global Y.
			if (Math.Abs(x[2]) > 1 - 1e-9)
			{
				y = new[] { 0.0, 1, 0 };
			}
			else
			{
				// y = Z × x, normalised.
				double h = Math.Sqrt(x[0] * x[0] + x[1] * x[1]);
				y = new[] { -x[1] / h, x[0] / h, 0 };
			}

			// z = x × y. For x = (1,0,0) this gives y = (0,1,0) and z = (0,0,1). For x = (0,0,1),
			// y = (0,1,0) gives z = (-1,0,0).
			var z = new[] { x[1] * y[2] - x[2] * y[1], x[2] * y[0] - x[0] * y[2], x[0] * y[1] - x[1] * y[0] };
			return new CoordSystemByVector
			{
				VecX = new Vector3D(x[0], x[1], x[2]),
				VecY = new Vector3D(y[0], y[1], y[2]),
				VecZ = new Vector3D(z[0], z[1], z[2]),
			};
		}

		/// <summary>
		/// Shared lookup for every cross-sheet name, so all unresolved references throw the same
		/// FormatException that names the kind.
		/// </summary>
		private static T Find<T>(Dictionary<string, T> byName, string name, string kind) =>
			byName.TryGetValue(name, out T found)
				? found
				: throw new FormatException($"The SAF workbook names the {kind} '{name}', which it does not hold.");
	}
}
