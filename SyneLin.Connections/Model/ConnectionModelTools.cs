namespace SyneLin.Connections.Model
{
	/// <summary>
	/// Composite ids of the parts an operation creates: the operation id in the upper 16 bits and
	/// the index of the part within the operation (its sub id) in the lower 16 bits.
	/// </summary>
	public static class ConnectionModelTools
	{
		private const int SubIdBits = 16;
		private const uint SubIdMask = 0xFFFF;

		/// <summary>Flag bits that ids of parts from another part (0x40000000) and similar marks carry.</summary>
		private const int FlagMask = unchecked((int)0xC0000000);

		/// <summary>The composite id of the part with the sub id in the operation, e.g. (3, 2) gives 0x30002.</summary>
		public static uint GetIdentifier(uint operationId, uint operationSubId)
		{
			return (operationId << SubIdBits) | (operationSubId & SubIdMask);
		}

		/// <summary>The operation id of a composite id.</summary>
		public static uint GetOperationId(uint identifier)
		{
			return identifier >> SubIdBits;
		}

		/// <summary>The sub id (index within the operation) of a composite id.</summary>
		public static uint GetOperationSubId(uint identifier)
		{
			return identifier & SubIdMask;
		}

		/// <summary>The id without its flag bits, as labels show it.</summary>
		public static int MaskNodeId(int id)
		{
			return id & ~FlagMask;
		}
	}
}
