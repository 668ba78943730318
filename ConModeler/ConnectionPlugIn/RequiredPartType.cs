namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// The kind of part a command's selection accepts: any part, a member, a plate, a work plane (or its
	/// upper or lower face), a cross-section, a concrete block; Auto lets the command decide.
	/// PLT and EUROCODE_CONCRETE_BLOCK are the plate and concrete-block kinds under the names the fastener grid reads them by.
	/// </summary>
	public enum RequiredPartType
	{
		Auto,
		Any,

		/// <summary>A member as the commands store a member selection: any part of the member.</summary>
		Beam = Any,
		Plate = 2,
		WorkPlane,
		UpperWorkPlane,
		LowerWorkPlane,
		CrossSection,
		ConcreteBlock = 16,
		PLT = Plate,
		EUROCODE_CONCRETE_BLOCK = ConcreteBlock,
	}
}
