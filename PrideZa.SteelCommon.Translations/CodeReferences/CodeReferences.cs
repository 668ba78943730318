/*
 * Holds the clause-reference keys as string constants, one static class for each design code, and
 * each constant's value is its own identifier through nameof. A caller picks the class of the code
 * being checked and reads a key from it. Because the values are const, the compiler copies them
 * into every assembly that uses them, so a changed key only reaches those assemblies once they are
 * rebuilt. Keys with the same name in different classes hold the same text, so the text alone does
 * not show which code it came from.
 */
namespace PrideZa.SteelCommon.Translations.CodeReferences
{
	// The code reference keys the report formulas of each design code name (047). Each key is passed with a formula
	// header and is shown as the clause reference of that check; its text is the key itself.

	public static class AUS
	{
		/// <summary>
		/// The AUS keys. Through nameof, Anchor_Blowout holds the text "Anchor_Blowout", so
		/// renaming an identifier also changes the key text it gives.
		/// </summary>
		public const string Anchor_Blowout = nameof(Anchor_Blowout);
		public const string Anchor_InteractionSteel = nameof(Anchor_InteractionSteel);
		public const string Anchor_Pryout = nameof(Anchor_Pryout);
		public const string Anchor_Pullout = nameof(Anchor_Pullout);
		public const string Anchor_Shear = nameof(Anchor_Shear);
		public const string Anchor_ShearBreakout = nameof(Anchor_ShearBreakout);
		public const string Anchor_Shear_LeverArm = nameof(Anchor_Shear_LeverArm);
		public const string Anchor_TensionBreakout = nameof(Anchor_TensionBreakout);
		/// <summary>
		/// Each key exists only in the classes that declare it. BasePlateShear is declared in AUS
		/// and SNIP, so SNIP.BasePlateShear compiles while CHN.BasePlateShear does not.
		/// </summary>
		public const string BasePlateShear = nameof(BasePlateShear);
		public const string BoltBear = nameof(BoltBear);
		public const string BoltInterTensShear = nameof(BoltInterTensShear);
		public const string BoltShear = nameof(BoltShear);
		public const string BoltTension = nameof(BoltTension);
		public const string CrtBearingCapacity = nameof(CrtBearingCapacity);
		public const string CrtBlockBearRes = nameof(CrtBlockBearRes);
		/// <summary>
		/// PreBoltShear holds the same text "PreBoltShear" in AUS, CHN, HK, IS and SNIP, so which
		/// code it cites follows only from the class it is read from.
		/// </summary>
		public const string PreBoltShear = nameof(PreBoltShear);
		public const string PreBoltTension = nameof(PreBoltTension);
		public const string ShearLugBreakout = nameof(ShearLugBreakout);
		public const string StandOffBending = nameof(StandOffBending);
		public const string StandOffCompression = nameof(StandOffCompression);
		public const string StandOffLinearInteractionConcrete = nameof(StandOffLinearInteractionConcrete);
		public const string StandOffLinearInteractionSteel = nameof(StandOffLinearInteractionSteel);
		public const string StandOffShear = nameof(StandOffShear);
		public const string StandOffTension = nameof(StandOffTension);
		public const string WeldRes = nameof(WeldRes);
	}

	/// <summary>
	/// The CHN keys. Unlike AUS, they include Anchor_InteractionConcrete and Anchor_Tension, and
	/// they have no Anchor_Blowout or Anchor_Pullout.
	/// </summary>
	public static class CHN
	{
		public const string Anchor_InteractionConcrete = nameof(Anchor_InteractionConcrete);
		public const string Anchor_InteractionSteel = nameof(Anchor_InteractionSteel);
		public const string Anchor_Pryout = nameof(Anchor_Pryout);
		public const string Anchor_Shear = nameof(Anchor_Shear);
		public const string Anchor_ShearBreakout = nameof(Anchor_ShearBreakout);
		public const string Anchor_Shear_LeverArm = nameof(Anchor_Shear_LeverArm);
		public const string Anchor_Tension = nameof(Anchor_Tension);
		public const string Anchor_TensionBreakout = nameof(Anchor_TensionBreakout);
		public const string BoltBear = nameof(BoltBear);
		public const string BoltInterTensShear = nameof(BoltInterTensShear);
		public const string BoltShear = nameof(BoltShear);
		public const string BoltTension = nameof(BoltTension);
		/// <summary>
		/// Compression of the concrete block has two keys here, one for a plain pad and one for a
		/// reinforced pad, so the caller chooses between them by the kind of pad.
		/// </summary>
		public const string CrtBlockCompResPlainPad = nameof(CrtBlockCompResPlainPad);
		public const string CrtBlockCompResReinforcedPad = nameof(CrtBlockCompResReinforcedPad);
		public const string PreBoltInterTensShear = nameof(PreBoltInterTensShear);
		public const string PreBoltShear = nameof(PreBoltShear);
		public const string PreBoltTension = nameof(PreBoltTension);
		public const string StandOffCompression = nameof(StandOffCompression);
		public const string WeldRes = nameof(WeldRes);
	}

	/// <summary>
	/// The HK keys. Some names differ from the other codes: bolt bearing is BearBolt here and
	/// BoltBear elsewhere, and the two give different texts, so a key for HK must be taken from
	/// this class.
	/// </summary>
	public static class HK
	{
		public const string BearBolt = nameof(BearBolt);
		public const string BearConParts = nameof(BearConParts);
		public const string BoltInterTensShear = nameof(BoltInterTensShear);
		public const string BoltShear = nameof(BoltShear);
		public const string BoltTension = nameof(BoltTension);
		public const string CrtBlockCompRes = nameof(CrtBlockCompRes);
		public const string PreBoltInterTensShear = nameof(PreBoltInterTensShear);
		public const string PreBoltShear = nameof(PreBoltShear);
		public const string WeldElectrodeStrengthShallBeGreaterThanParentMaterialStrength = nameof(WeldElectrodeStrengthShallBeGreaterThanParentMaterialStrength);
		public const string WeldRes = nameof(WeldRes);
		public const string WeldsResDesignStrengthTbls = nameof(WeldsResDesignStrengthTbls);
	}

	/// <summary>
	/// The IS keys. They have the same anchor keys as CHN, without Anchor_Pryout.
	/// </summary>
	public static class IS
	{
		public const string Anchor_InteractionConcrete = nameof(Anchor_InteractionConcrete);
		public const string Anchor_InteractionSteel = nameof(Anchor_InteractionSteel);
		public const string Anchor_Shear = nameof(Anchor_Shear);
		public const string Anchor_ShearBreakout = nameof(Anchor_ShearBreakout);
		public const string Anchor_Shear_LeverArm = nameof(Anchor_Shear_LeverArm);
		public const string Anchor_Tension = nameof(Anchor_Tension);
		public const string Anchor_TensionBreakout = nameof(Anchor_TensionBreakout);
		public const string BoltBear = nameof(BoltBear);
		public const string BoltInterTensShear = nameof(BoltInterTensShear);
		public const string BoltShear = nameof(BoltShear);
		public const string BoltTension = nameof(BoltTension);
		/// <summary>
		/// These two block-compression keys differ only in their suffix, so each gives its own
		/// text, and neither is the plain CrtBlockCompRes that HK uses.
		/// </summary>
		public const string CrtBlockCompRes_IS456_Cl7_34_4 = nameof(CrtBlockCompRes_IS456_Cl7_34_4);
		public const string CrtBlockCompRes_IS800_Cl7_4 = nameof(CrtBlockCompRes_IS800_Cl7_4);
		public const string PreBoltInterTensShear = nameof(PreBoltInterTensShear);
		public const string PreBoltShear = nameof(PreBoltShear);
		public const string PreBoltTension = nameof(PreBoltTension);
		public const string StandOffCompression = nameof(StandOffCompression);
		/// <summary>
		/// StandOffLinearInteractionSteel is shared with AUS only, and AUS also has a concrete
		/// stand-off interaction key that IS lacks.
		/// </summary>
		public const string StandOffLinearInteractionSteel = nameof(StandOffLinearInteractionSteel);
		public const string WeldRes = nameof(WeldRes);
	}

	/// <summary>
	/// The SNIP keys. They have no Anchor_Shear and no Anchor_InteractionSteel, and they use
	/// CrtBlockRes for the concrete block.
	/// </summary>
	public static class SNIP
	{
		public const string Anchor_InteractionConcrete = nameof(Anchor_InteractionConcrete);
		public const string Anchor_Pryout = nameof(Anchor_Pryout);
		public const string Anchor_Pullout = nameof(Anchor_Pullout);
		public const string Anchor_ShearBreakout = nameof(Anchor_ShearBreakout);
		public const string Anchor_Shear_LeverArm = nameof(Anchor_Shear_LeverArm);
		public const string Anchor_Tension = nameof(Anchor_Tension);
		public const string Anchor_TensionBreakout = nameof(Anchor_TensionBreakout);
		public const string BasePlateShear = nameof(BasePlateShear);
		public const string BoltBear = nameof(BoltBear);
		public const string BoltInterTensShear = nameof(BoltInterTensShear);
		public const string BoltShear = nameof(BoltShear);
		public const string BoltTension = nameof(BoltTension);
		public const string CrtBlockRes = nameof(CrtBlockRes);
		public const string PreBoltShear = nameof(PreBoltShear);
		/// <summary>
		/// WeldBaseMetal appears only in SNIP, while WeldRes is in all five classes.
		/// </summary>
		public const string WeldBaseMetal = nameof(WeldBaseMetal);
		public const string WeldRes = nameof(WeldRes);
	}
}
