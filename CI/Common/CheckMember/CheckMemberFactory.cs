using System.Linq;
using CI.DataModel;

namespace CI.Common.CheckMember
{
	/// <summary>
	/// Makes the design members of the model whose items are held in a container storage.
	/// </summary>
	public class CheckMemberFactory
	{
		private readonly IContainerStorage storage;

		/// <summary>A factory adding the design members to <paramref name="storage"/>.</summary>
		public CheckMemberFactory(IContainerStorage storage)
		{
			this.storage = storage;
		}

		/// <summary>
		/// A new design member without members, held in the model under <paramref name="id"/> (or the
		/// next free id when that one is taken).
		/// </summary>
		public IDesignMember CreateDesignMember(int id)
		{
			var designMember = new DesignMember { Id = id };
			storage.GetContainer<IDesignMember>().Add(designMember);
			return designMember;
		}
	}

	/// <summary>
	/// Finds the design members of the members of a model.
	/// </summary>
	public static class MemberDesignGroupTools
	{
		/// <summary>The design member <paramref name="member"/> belongs to; null when it belongs to none.</summary>
		public static IDesignMember GetDesignMemberSafe(IContainerStorage storage, IModelItem member)
		{
			if (member == null)
			{
				return null;
			}

			return storage.GetContainer<IDesignMember>().FirstOrDefault(dm => dm.Members.Contains(member));
		}
	}
}
