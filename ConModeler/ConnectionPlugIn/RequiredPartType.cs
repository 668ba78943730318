namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// The kind of part a command's selection accepts: any part, a member, a plate, a work plane (or its
	/// upper or lower face), a cross-section, a concrete block; Auto lets the command decide.
	/// PLT and EUROCODE_CONCRETE_BLOCK are the plate and concrete-block kinds as the fastener grid stores them.
	/// </summary>
	public enum RequiredPartType
	{
		Auto,
		Any,
		Beam,
		Plate,
		WorkPlane,
		UpperWorkPlane,
		LowerWorkPlane,
		CrossSection,
		ConcreteBlock,
		PLT,
		EUROCODE_CONCRETE_BLOCK = 16,
	}
}
