using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Geometric.Entities;
using PhysicalMember = PrideZa.DataModel.Source.Physical.Entities.Member;

namespace PrideZa.DataModel.Checkbot.Mapping.GeometricToPhysical
{
	/// <summary>
	/// Base class for mapping between geometric and physical members.
	/// </summary>
	public abstract record class MemberMappingBase : Entity
	{
		/// <summary>
		/// Gets or sets geometric member.
		/// </summary>
		[Reference]
		public Member GeometricMember { get => GetRef<Member>(); init => SetRef(value); }
	}

	/// <summary>
	/// One geometric member and the physical members it came from; several entries mean physical
	/// members were merged into it.
	/// </summary>
	public record class MemberToMembers : MemberMappingBase
	{
		/// <summary>
		/// Gets or sets source member
		/// </summary>
		[Reference]
		public EntityList<PhysicalMember> PhysicalMembers
		{
			get { return GetRefList<PhysicalMember>(); }
			init { SetRefList(value); }
		}
	}
}
