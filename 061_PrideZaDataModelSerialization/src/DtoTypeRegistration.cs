using System;

namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// One registered DTO class: its type id and version, the wire class it encodes as, and whether it is the current version.
	/// </summary>
	public readonly record struct DtoTypeRegistration
	{
		// The parameters are named as the registration tables name them (isCurrent: true).
		public DtoTypeRegistration(string typeId, int version, Type dtoType, bool isCurrent)
		{
			TypeId = typeId;
			Version = version;
			DtoType = dtoType;
			IsCurrent = isCurrent;
		}

		public string TypeId { get; }

		public int Version { get; }

		public Type DtoType { get; }

		public bool IsCurrent { get; }
	}
}
