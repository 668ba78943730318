using System.Collections.Generic;
using CI.Common.CheckMember;
using CI.DataModel;

namespace CI.StructModel.Structure
{
	/// <summary>
	/// A part of the structure chosen for design: its design members and the connections between
	/// them.
	/// </summary>
	public interface ISubStructure : IModelItem
	{
		/// <summary>The members and connections of the substructure; null while it has none.</summary>
		ISubStructureGeometry Geometry { get; }
	}

	/// <summary>
	/// The members and connections of a substructure.
	/// </summary>
	public interface ISubStructureGeometry
	{
		/// <summary>The design members that are analysed, each with the connections along it.</summary>
		IList<IDesignMemberInSubStructure> RealMembers { get; }

		/// <summary>The connection points of the substructure.</summary>
		IList<IConnectionPoint> ConnectionPoints { get; }

		/// <summary>The design members that meet the substructure's connections without being analysed.</summary>
		IList<IDesignMember> NearMembers { get; }
	}

	/// <summary>
	/// A design member of a substructure with the connections along it.
	/// </summary>
	public interface IDesignMemberInSubStructure
	{
		/// <summary>The design member.</summary>
		IDesignMember DesignMember { get; }

		/// <summary>The connections along the member, from its start to its end.</summary>
		IList<IConnectionPoint> SortedConnections { get; }

		/// <summary>The beam or column data the member is designed by; null when it has none.</summary>
		IMemberData MemberData { get; set; }
	}

	/// <summary>
	/// A point of the structure where members are connected.
	/// </summary>
	public interface IConnectionPoint : IModelItem
	{
		/// <summary>The members connected at the point.</summary>
		IList<IConnectedMember> ConnectedMembers { get; }

		/// <summary>The node the connection lies at.</summary>
		Geometry3D.IPoint3D Node { get; set; }
	}

	/// <summary>
	/// A member connected at a connection point.
	/// </summary>
	public interface IConnectedMember
	{
		/// <summary>The design member.</summary>
		IDesignMember DesignMember { get; }

		/// <summary>The member of the model; null when only the design member is known.</summary>
		IMember1D Member { get; }

		/// <summary>Whether the member runs through the connection rather than ending in it.</summary>
		bool IsContinuous { get; }
	}

	/// <summary>A substructure.</summary>
	public class SubStructureItem : ModelItem, ISubStructure
	{
		/// <inheritdoc/>
		public ISubStructureGeometry Geometry { get; set; }
	}

	/// <summary>The members and connections of a substructure.</summary>
	public class SubStructureGeometry : ISubStructureGeometry
	{
		/// <inheritdoc/>
		public IList<IDesignMemberInSubStructure> RealMembers { get; } = new List<IDesignMemberInSubStructure>();

		/// <inheritdoc/>
		public IList<IConnectionPoint> ConnectionPoints { get; } = new List<IConnectionPoint>();

		/// <inheritdoc/>
		public IList<IDesignMember> NearMembers { get; } = new List<IDesignMember>();
	}

	/// <summary>A design member of a substructure with the connections along it.</summary>
	public class DesignMemberInSubStructure : IDesignMemberInSubStructure
	{
		/// <summary>The member with no connections yet.</summary>
		public DesignMemberInSubStructure(IDesignMember designMember)
		{
			DesignMember = designMember;
		}

		/// <inheritdoc/>
		public IDesignMember DesignMember { get; }

		/// <inheritdoc/>
		public IList<IConnectionPoint> SortedConnections { get; } = new List<IConnectionPoint>();

		/// <inheritdoc/>
		public IMemberData MemberData { get; set; }
	}

	/// <summary>A connection point.</summary>
	public class ConnectionPointItem : ModelItem, IConnectionPoint
	{
		/// <inheritdoc/>
		public IList<IConnectedMember> ConnectedMembers { get; } = new List<IConnectedMember>();

		/// <inheritdoc/>
		public Geometry3D.IPoint3D Node { get; set; }
	}

	/// <summary>A member connected at a connection point.</summary>
	public class ConnectedMember : IConnectedMember
	{
		/// <summary>The connected design member.</summary>
		public ConnectedMember(IDesignMember designMember)
		{
			DesignMember = designMember;
		}

		/// <summary>The member <paramref name="member"/> of the design member <paramref name="designMember"/>.</summary>
		public ConnectedMember(IMember1D member, IDesignMember designMember, bool isContinuous)
		{
			Member = member;
			DesignMember = designMember;
			IsContinuous = isContinuous;
		}

		/// <inheritdoc/>
		public IDesignMember DesignMember { get; }

		/// <inheritdoc/>
		public IMember1D Member { get; }

		/// <inheritdoc/>
		public bool IsContinuous { get; }
	}
}
