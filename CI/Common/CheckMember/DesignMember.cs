using System.Collections.Generic;
using CI.DataModel;

namespace CI.Common.CheckMember
{
	/// <summary>
	/// A member as it is designed and checked: the analysis members it is made of, in order.
	/// </summary>
	public interface IDesignMember : IModelItem
	{
		/// <summary>The members, from the start of the design member to its end.</summary>
		IList<IModelItem> Members { get; }

		/// <summary>Adds a member at the end; a member already held is not added again.</summary>
		void AddMember(IModelItem member, IContainerStorage storage);
	}

	/// <summary>
	/// A design member.
	/// </summary>
	public class DesignMember : ModelItem, IDesignMember
	{
		/// <inheritdoc/>
		public IList<IModelItem> Members { get; } = new List<IModelItem>();

		/// <summary>
		/// Adds a member at the end and marks the design member changed in the storage; a member
		/// already held is not added again.
		/// </summary>
		public void AddMember(IModelItem member, IContainerStorage storage)
		{
			if (member == null || Members.Contains(member))
			{
				return;
			}

			Members.Add(member);
			if (storage != null && ContainerID != System.Guid.Empty)
			{
				Modify();
			}
		}
	}
}
