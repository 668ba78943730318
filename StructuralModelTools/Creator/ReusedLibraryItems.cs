using System;
using System.Collections.Generic;
using CI.Common.CheckMember;
using CI.DataModel;

namespace StructuralModelTools.Creator
{
	/// <summary>
	/// The library items (materials, cross-sections) made by the conversions of one scope, by kind
	/// and name, so that a later conversion into the same model takes the item of that name instead
	/// of making it again.
	/// </summary>
	public class ReusedLibraryItems
	{
		private readonly Dictionary<(Type, string), IModelItem> items = new Dictionary<(Type, string), IModelItem>();

		/// <summary>The item of kind <typeparamref name="T"/> named <paramref name="name"/>; false when there is none.</summary>
		public bool TryGet<T>(string name, out T item)
			where T : class, IModelItem
		{
			item = null;
			if (string.IsNullOrEmpty(name) || !items.TryGetValue((typeof(T), name), out IModelItem found))
			{
				return false;
			}

			item = found as T;
			return item != null;
		}

		/// <summary>Keeps <paramref name="item"/> as the item of kind <typeparamref name="T"/> named <paramref name="name"/>; an unnamed item is not kept.</summary>
		public void Add<T>(string name, T item)
			where T : class, IModelItem
		{
			if (!string.IsNullOrEmpty(name))
			{
				items[(typeof(T), name)] = item;
			}
		}
	}

	/// <summary>
	/// The design members of a model by the members they are made of, so that the conversions of one
	/// scope find a member's design member without searching the model.
	/// </summary>
	public class DesignMemberIndex
	{
		private readonly Dictionary<IModelItem, IDesignMember> byMember = new Dictionary<IModelItem, IDesignMember>();

		/// <summary>Records <paramref name="designMember"/> under each of its members.</summary>
		public void Add(IDesignMember designMember)
		{
			foreach (IModelItem member in designMember.Members)
			{
				byMember[member] = designMember;
			}
		}

		/// <summary>The design member of <paramref name="member"/>; null when none is recorded.</summary>
		public IDesignMember Find(IModelItem member)
			=> member != null && byMember.TryGetValue(member, out IDesignMember designMember) ? designMember : null;
	}
}
