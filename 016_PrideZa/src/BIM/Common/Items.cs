using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;
using PrideZa.BIM.Bcl;

namespace PrideZa.BIM.Common
{
	/// <summary>
	/// A model part the joint sorter groups, standing for its host object (<see cref="Parent"/>). Two items
	/// are the same when their parents are, or as <see cref="CustomComparer"/> says where a host decides.
	/// </summary>
	public abstract class Item
	{
		protected Item(object parent) => Parent = parent;

		public object Parent { get; }

		/// <summary>How the sorter tells items apart; null compares their parents.</summary>
		public static IEqualityComparer<Item> CustomComparer { get; set; }

		public override bool Equals(object obj) =>
			obj is Item other && (CustomComparer?.Equals(this, other) ?? Equals(Parent, other.Parent));

		public override int GetHashCode() => CustomComparer?.GetHashCode(this) ?? Parent?.GetHashCode() ?? 0;
	}

	/// <summary>A member along its axis from <see cref="Start"/> to <see cref="End"/>, with its section's extent.</summary>
	public class Member : Item
	{
		public Member(object parent, Matrix44 lcs, Point3D start, Point3D end, SectionBounds crossSectionBounds)
			: base(parent)
		{
			LCS = lcs;
			Start = start;
			End = end;
			CrossSectionBounds = crossSectionBounds;
		}

		public Matrix44 LCS { get; }

		public Point3D Start { get; }

		public Point3D End { get; }

		public SectionBounds CrossSectionBounds { get; }
	}

	/// <summary>A plate: its contour in global points, in the plane of its system's x and y.</summary>
	public class Plate : Item
	{
		public Plate(object parent, Matrix44 lcs, List<IPoint3D> contour, double thickness)
			: base(parent)
		{
			LCS = lcs;
			Contour = contour;
			Thickness = thickness;
		}

		public Matrix44 LCS { get; }

		public List<IPoint3D> Contour { get; }

		public double Thickness { get; }
	}

	/// <summary>A weld joining two items.</summary>
	public class Weld : Item
	{
		public Weld(object parent, Item first, Item second)
			: base(parent)
		{
			First = first;
			Second = second;
		}

		public Item First { get; }

		public Item Second { get; }
	}

	/// <summary>Bolts or anchors at global positions.</summary>
	public class FastenerGrid : Item
	{
		public FastenerGrid(object parent, Matrix44 lcs, List<Point3D> positions)
			: base(parent)
		{
			LCS = lcs;
			Positions = positions;
		}

		public Matrix44 LCS { get; }

		public List<Point3D> Positions { get; }
	}

	/// <summary>What the joint sorter is given.</summary>
	public class SorterData
	{
		public List<Member> Members { get; set; } = new List<Member>();

		public List<Plate> Plates { get; set; } = new List<Plate>();

		public List<Weld> Welds { get; set; } = new List<Weld>();

		public List<FastenerGrid> Fasteners { get; set; } = new List<FastenerGrid>();
	}

	/// <summary>A joint: the members meeting at a place, and the plates, bolts and welds that join them.</summary>
	public class Joint
	{
		public Point3D Location { get; set; }

		public List<Member> Members { get; } = new List<Member>();

		/// <summary>Members that only stiffen the joint: welded to it or lying wholly inside it.</summary>
		public List<Member> StiffeningMembers { get; } = new List<Member>();

		public List<Plate> Plates { get; } = new List<Plate>();

		public List<FastenerGrid> Fasteners { get; } = new List<FastenerGrid>();

		public List<Weld> Welds { get; } = new List<Weld>();

		public IEnumerable<Item> Items =>
			Members.Cast<Item>().Concat(StiffeningMembers).Concat(Plates).Concat(Fasteners).Concat(Welds);
	}

	/// <summary>Joints that became one because parts of them are joined: which, and by what.</summary>
	public class MergedJoint
	{
		public MergedJoint(Joint joint, IReadOnlyList<Joint> merged, IReadOnlyList<Item> sharedItems)
		{
			Joint = joint;
			Merged = merged;
			SharedItems = sharedItems;
		}

		/// <summary>The joint they became.</summary>
		public Joint Joint { get; }

		/// <summary>The joints as the members alone made them.</summary>
		public IReadOnlyList<Joint> Merged { get; }

		/// <summary>The items that joined them.</summary>
		public IReadOnlyList<Item> SharedItems { get; }
	}

	public class SorterResult
	{
		public List<Joint> Joints { get; } = new List<Joint>();

		public List<MergedJoint> MergedJoints { get; } = new List<MergedJoint>();
	}

	/// <summary>How near parts must be to count as joined.</summary>
	public class JointSorterSettings
	{
		/// <summary>The gap allowed between parts that are joined, in model units.</summary>
		public double Tolerance { get; set; }

		/// <summary>The settings for a model in millimetres: gaps up to 10 mm.</summary>
		public static JointSorterSettings Create() => new JointSorterSettings { Tolerance = 10 };
	}
}
