namespace CISCAD
{
	/// <summary>
	/// The design codes under the names of the CAD family; each has the value of its <see cref="SyneLin.WsLibCssService.CodeType"/>,
	/// so one casts to the other.
	/// </summary>
	public enum CodeType
	{
		EN1993 = SyneLin.WsLibCssService.CodeType.EN,
		AISC360 = SyneLin.WsLibCssService.CodeType.AISC,
	}
}
