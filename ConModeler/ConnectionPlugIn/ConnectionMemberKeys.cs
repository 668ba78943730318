namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// Keys of a command's records that the REST API reads off fastener, connector-grid and base-plate commands,
	/// the keys the commands are written with (072).
	/// </summary>
	public static class ConnectionMemberKeys
	{
		/// <summary>The kind of item a grid holds (<c>Fastener</c>).</summary>
		public const int ItemType = 10000;

		/// <summary>How anchors are installed (<c>InstallationProcessType</c>).</summary>
		public const int Installation = (int)OpCmdPropKeys.ANCHOR_GRID_PROCESS_TYPE;

		/// <summary>The kind of a cast-in-place anchor.</summary>
		public const int CastInPlaceAnchor = (int)OpCmdPropKeys.ANCHOR_GRID_GROUTED_IN;

		/// <summary>The anchor type of a post-installed anchor.</summary>
		public const int Anchor = (int)OpCmdPropKeys.ANCHOR_ANCHOR_TYPE;
	}
}
