using System.Linq;
using CI.DataModel;

namespace CI.StructModel.Structure
{
	/// <summary>
	/// The data a member is designed by as a beam or a column, shared by the members of that kind.
	/// </summary>
	public interface IMemberData : IModelItem
	{
		/// <summary>Whether the data is for beams or for columns.</summary>
		MemberType MemberType { get; }
	}

	/// <summary>The kinds of member data.</summary>
	public enum MemberType
	{
		Beam,
		Column,
	}

	/// <summary>Member data of one kind.</summary>
	public class MemberDataItem : ModelItem, IMemberData
	{
		/// <summary>Data of the kind <paramref name="memberType"/>.</summary>
		public MemberDataItem(MemberType memberType)
		{
			MemberType = memberType;
		}

		/// <inheritdoc/>
		public MemberType MemberType { get; }
	}

	/// <summary>
	/// Makes the member data of a structural model.
	/// </summary>
	public interface IMemberDataFactory
	{
		/// <summary>New beam data, not yet held in the model.</summary>
		IMemberData CreateBeamData();

		/// <summary>New column data, not yet held in the model.</summary>
		IMemberData CreateColumnData();

		/// <summary>The id the next member data added to the model gets.</summary>
		int GetNextId();

		/// <summary>Adds member data to the model.</summary>
		void Add(IMemberData memberData);
	}

	/// <summary>
	/// Makes the member data of the model whose items are held in a container storage.
	/// </summary>
	public class MemberDataFactory : IMemberDataFactory
	{
		private readonly IContainerStorage storage;

		/// <summary>A factory adding the member data to <paramref name="storage"/>.</summary>
		public MemberDataFactory(IContainerStorage storage)
		{
			this.storage = storage;
		}

		/// <inheritdoc/>
		public IMemberData CreateBeamData() => new MemberDataItem(MemberType.Beam);

		/// <inheritdoc/>
		public IMemberData CreateColumnData() => new MemberDataItem(MemberType.Column);

		/// <inheritdoc/>
		public int GetNextId()
		{
			var container = storage.GetContainer<IMemberData>();
			return container.Count == 0 ? 1 : container.Max(m => m.Id) + 1;
		}

		/// <inheritdoc/>
		public void Add(IMemberData memberData) => storage.GetContainer<IMemberData>().Add(memberData);
	}
}
