namespace PrideZa.DataModel.Source.Physical.Entities;

/// <summary>
/// The part a member or plate plays in the source model and its connections: how the source
/// application marked it, and how connection detection and the member-end normalization classed it.
/// </summary>
public enum ConnectedElementRole
{
	Not_defined,

	// As the source application marks a member or plate.
	Standard,
	Normal,
	Main,
	Member,
	Bar,
	LeftColumn,
	Stiffener,
	AddedObject,
	NegativeObject,
	Negative,
	Cut,
	False,
	ConstructedOpening,

	// As the conversion to the geometric model classes a member.
	Structural,
	StructuralMember,
	Stiffening,
	StiffeningMember,
	NegativeVolumeMember,
	Connected,
	Other,
	NotDetermined,

	// As connection detection and the member-end normalization decide.
	Supporting,
	Framing,
	Connecting,
	Terminating,
	Intersecting,
	Unassigned,
	OutOfScope,
	Analyzed,
	Switched,
}
