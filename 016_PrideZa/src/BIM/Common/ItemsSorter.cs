using System;
using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;

namespace PrideZa.BIM.Common
{
	/// <summary>
	/// Groups model parts into joints. A joint starts where the end of a member reaches another member:
	/// within that member's section and the tolerance of its axis. Such contacts lying within a
	/// section's reach of each other are one joint. Plates and bolts within a joint's reach (the largest
	/// section of its members) join it, welds join the joint of the parts they weld, and members that
	/// only a weld to a joint's part or the joint's reach holds stiffen it. Joints that share a part become one, and the
	/// result says which were merged and by what.
	/// </summary>
	public class ItemsSorter
	{
		public SorterResult Sort(SorterData data, JointSorterSettings settings)
		{
			double tolerance = settings.Tolerance;
			var members = data.Members.Distinct().ToList();

			List<Joint> joints = JointsOfContacts(members, tolerance);
			var owners = new Owners(joints);
			var reach = joints.Select(j => j.Members.Max(m => m.CrossSectionBounds.Radius) + tolerance).ToList();

			foreach (Plate plate in data.Plates.Distinct())
			{
				owners.Assign(plate, Enumerable.Range(0, joints.Count)
					.Where(j => DistanceToPlate(joints[j].Location, plate) <= reach[j]), (joint, p) => joint.Plates.Add((Plate)p));
			}

			foreach (FastenerGrid grid in data.Fasteners.Distinct())
			{
				owners.Assign(grid, Enumerable.Range(0, joints.Count).Where(j =>
					grid.Positions.Any(p => Distance(p, joints[j].Location) <= reach[j]
						|| joints[j].Plates.Any(plate => DistanceToPlate(p, plate) <= tolerance))), (joint, g) => joint.Fasteners.Add((FastenerGrid)g));
			}

			var welds = data.Welds.Distinct().ToList();
			foreach (Weld weld in welds)
			{
				// A member belongs to the joints at both its ends, so a weld joins the joint holding both its
				// parts, or else the joints holding the plates and other parts it welds.
				var both = owners.Holding(weld.First).Intersect(owners.Holding(weld.Second)).ToList();
				owners.Assign(weld, both.Count > 0 ? both : owners.HoldingPart(weld.First).Concat(owners.HoldingPart(weld.Second)),
					(joint, w) => joint.Welds.Add((Weld)w));
			}

			foreach (Member member in members.Where(m => !owners.Holding(m).Any()))
			{
				var welded = welds.Where(w => w.First.Equals(member) || w.Second.Equals(member))
					.SelectMany(w => owners.HoldingPart(w.First).Concat(owners.HoldingPart(w.Second)));
				var inside = Enumerable.Range(0, joints.Count)
					.Where(j => Distance(member.Start, joints[j].Location) <= reach[j] && Distance(member.End, joints[j].Location) <= reach[j]);
				owners.Assign(member, welded.Concat(inside), (joint, m) => joint.StiffeningMembers.Add((Member)m));
			}

			return owners.Merge();
		}

		/// <summary>One joint per group of contacts lying within a section's reach of each other.</summary>
		private static List<Joint> JointsOfContacts(List<Member> members, double tolerance)
		{
			var contacts = new List<(Point3D Location, Member End, bool AtStart, Member Reached)>();
			foreach (Member member in members)
			{
				foreach ((Point3D end, bool atStart) in new[] { (member.Start, true), (member.End, false) })
				{
					foreach (Member other in members.Where(o => !o.Equals(member)))
					{
						if (Reach(end, other, tolerance, out Point3D location) == FabricationStepKind.ReachedMember)
						{
							contacts.Add((location, member, atStart, other));
						}
					}
				}
			}

			var groups = new UnionFind(contacts.Count);
			for (int i = 0; i < contacts.Count; i++)
			{
				for (int j = i + 1; j < contacts.Count; j++)
				{
					var a = contacts[i];
					var b = contacts[j];
					double near = new[] { a.End, a.Reached, b.End, b.Reached }.Max(m => m.CrossSectionBounds.Radius) + tolerance;
					if ((a.End.Equals(b.End) && a.AtStart == b.AtStart) || Distance(a.Location, b.Location) <= near)
					{
						groups.Union(i, j);
					}
				}
			}

			return Enumerable.Range(0, contacts.Count).GroupBy(groups.Find).Select(group =>
			{
				var joint = new Joint { Location = Centre(group.Select(i => contacts[i].Location)) };
				joint.Members.AddRange(group.SelectMany(i => new[] { contacts[i].End, contacts[i].Reached }).Distinct());
				return joint;
			}).ToList();
		}

		/// <summary>
		/// Whether the member end reaches the other member: lies within its section (and the tolerance)
		/// of its axis. The joint lies on that axis, or between the two ends where the end meets the
		/// other's end.
		/// </summary>
		private static FabricationStepKind Reach(Point3D end, Member other, double tolerance, out Point3D location)
		{
			Point3D onAxis = ClosestOnSegment(end, other.Start, other.End);
			location = onAxis;
			if (Distance(end, onAxis) > other.CrossSectionBounds.Radius + tolerance)
			{
				return FabricationStepKind.BeyondReach;
			}

			foreach (Point3D otherEnd in new[] { other.Start, other.End })
			{
				if (Distance(onAxis, otherEnd) <= tolerance)
				{
					location = Centre(new[] { end, otherEnd });
				}
			}

			return FabricationStepKind.ReachedMember;
		}

		/// <summary>
		/// How far the point lies from the plate's body: from its middle plane less half its thickness,
		/// and from its contour where the point lies beside it.
		/// </summary>
		private static double DistanceToPlate(IPoint3D point, Plate plate)
		{
			var local = plate.LCS.TransformToLCS(point);
			var contour = plate.Contour.Select(p => plate.LCS.TransformToLCS(p)).ToList();
			double across = Math.Max(0, Math.Abs(local.Z) - plate.Thickness / 2);
			double beside = 0;
			if (!Inside(local.X, local.Y, contour))
			{
				beside = Enumerable.Range(0, contour.Count)
					.Min(i => Distance2D(local.X, local.Y, contour[i], contour[(i + 1) % contour.Count]));
			}

			return Math.Sqrt(across * across + beside * beside);
		}

		private static bool Inside(double x, double y, List<Point3D> polygon)
		{
			bool inside = false;
			for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
			{
				Point3D a = polygon[i], b = polygon[j];
				if ((a.Y > y) != (b.Y > y) && x < (b.X - a.X) * (y - a.Y) / (b.Y - a.Y) + a.X)
				{
					inside = !inside;
				}
			}

			return inside;
		}

		private static double Distance2D(double x, double y, Point3D a, Point3D b)
		{
			double dx = b.X - a.X, dy = b.Y - a.Y, length = dx * dx + dy * dy;
			double t = length == 0 ? 0 : Math.Clamp(((x - a.X) * dx + (y - a.Y) * dy) / length, 0, 1);
			return Math.Sqrt(Math.Pow(x - a.X - t * dx, 2) + Math.Pow(y - a.Y - t * dy, 2));
		}

		private static Point3D ClosestOnSegment(IPoint3D p, IPoint3D a, IPoint3D b)
		{
			double dx = b.X - a.X, dy = b.Y - a.Y, dz = b.Z - a.Z, length = dx * dx + dy * dy + dz * dz;
			double t = length == 0 ? 0 : Math.Clamp(((p.X - a.X) * dx + (p.Y - a.Y) * dy + (p.Z - a.Z) * dz) / length, 0, 1);
			return new Point3D(a.X + t * dx, a.Y + t * dy, a.Z + t * dz);
		}

		private static double Distance(IPoint3D a, IPoint3D b) =>
			Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));

		private static Point3D Centre(IEnumerable<Point3D> points)
		{
			var all = points.ToList();
			return new Point3D(all.Average(p => p.X), all.Average(p => p.Y), all.Average(p => p.Z));
		}

		/// <summary>Which joint holds each part, and which joints a shared part makes one.</summary>
		private sealed class Owners
		{
			private readonly List<Joint> _joints;
			private readonly UnionFind _merged;
			private readonly List<(int Joint, Item Item)> _shared = new List<(int, Item)>();

			public Owners(List<Joint> joints)
			{
				_joints = joints;
				_merged = new UnionFind(joints.Count);
			}

			/// <summary>The joints holding the item.</summary>
			public IEnumerable<int> Holding(Item item) =>
				Enumerable.Range(0, _joints.Count).Where(j => _joints[j].Items.Contains(item));

			/// <summary>The joints holding the item as a part other than one of their meeting members.</summary>
			public IEnumerable<int> HoldingPart(Item item) =>
				Enumerable.Range(0, _joints.Count).Where(j => _joints[j].Items.Except(_joints[j].Members).Contains(item));

			/// <summary>Gives the item to the first of the joints and makes the others one with it; none leaves it out.</summary>
			public void Assign(Item item, IEnumerable<int> joints, Action<Joint, Item> add)
			{
				var all = joints.Distinct().ToList();
				if (all.Count == 0)
				{
					return;
				}

				add(_joints[all[0]], item);
				foreach (int other in all.Skip(1))
				{
					_merged.Union(all[0], other);
					_shared.Add((all[0], item));
				}
			}

			public SorterResult Merge()
			{
				var result = new SorterResult();
				foreach (var group in Enumerable.Range(0, _joints.Count).GroupBy(_merged.Find))
				{
					var parts = group.Select(j => _joints[j]).ToList();
					if (parts.Count == 1)
					{
						result.Joints.Add(parts[0]);
						continue;
					}

					var joint = new Joint { Location = Centre(parts.Select(p => p.Location)) };
					joint.Members.AddRange(parts.SelectMany(p => p.Members).Distinct());
					joint.StiffeningMembers.AddRange(parts.SelectMany(p => p.StiffeningMembers).Distinct());
					joint.Plates.AddRange(parts.SelectMany(p => p.Plates).Distinct());
					joint.Fasteners.AddRange(parts.SelectMany(p => p.Fasteners).Distinct());
					joint.Welds.AddRange(parts.SelectMany(p => p.Welds).Distinct());
					result.Joints.Add(joint);
					var roots = new HashSet<int>(group);
					result.MergedJoints.Add(new MergedJoint(joint, parts,
						_shared.Where(s => roots.Contains(s.Joint)).Select(s => s.Item).Distinct().ToList()));
				}

				return result;
			}
		}

		private sealed class UnionFind
		{
			private readonly int[] _parent;

			public UnionFind(int count) => _parent = Enumerable.Range(0, count).ToArray();

			public int Find(int i) => _parent[i] == i ? i : _parent[i] = Find(_parent[i]);

			public void Union(int a, int b) => _parent[Find(a)] = Find(b);
		}
	}
}
