/*
 * Holds one fixed Guid per connection command, kept as static readonly fields of a static class.
 * Code that reads a stored command compares its CommandId with these values to tell which command
 * made it. Guid cannot be a constant, so these fields cannot be used as switch case labels;
 * comparisons go through == or Equals.
 */
using System;

namespace SyneLin.Connections
{
	/// <summary>
	/// The ids of the connection modeler's commands, as a stored command names the command that made it
	/// (<c>OpCommandData.CommandId</c>). Where a command has later versions (the ones ending in 2 or 3), the
	/// older ids still name stored commands and read the same way.
	/// </summary>
	public static class ConnectionCmdTypes
	{
		/// <summary>Creates a member (beam segment) of the connection.</summary>
		public static readonly Guid CreateSegmentCommandGuid = new Guid("d7c71552-80d1-437d-b556-14efb8b114ed");

		/// <summary>
		/// The text of each id must stay exactly as written. A stored command carries the Guid
		/// itself, so a changed value would leave commands saved with the old one matching no
		/// field.
		/// </summary>
		public static readonly Guid CutBeamCommandGuid = new Guid("7d534c4a-65b2-4daa-9a38-b77979fef4e0");
		/// <summary>
		/// The version-2 cut id sits beside the first one. Code that recognizes beam cuts has to
		/// test both, since a stored command may carry either.
		/// </summary>
		public static readonly Guid CutBeamCommand2Guid = new Guid("cd80db2a-c88f-453d-b037-fa1330f4207f");
		public static readonly Guid StiffenerCommandGuid = new Guid("6dcb734a-a964-4a82-94b7-1e80b7431d46");
		public static readonly Guid CreateRibCommandGuid = new Guid("6187c14e-2e64-42fd-b5f9-165e75cb5bac");
		public static readonly Guid ColumnWidenerCommandGuid = new Guid("c95777e9-c5d6-4701-97ae-cc28a9bf7ad1");
		public static readonly Guid PlateOpeningCommandGuid = new Guid("041ca0f5-7c16-44d2-840a-5b21d550b54f");
		public static readonly Guid EndPlateCommandGuid = new Guid("e34a6399-a8cc-41d6-beeb-bbaaa2a81f6f");
		public static readonly Guid CreateBasePlateCommandGuid = new Guid("56f869bd-ee80-473a-ba50-ba63d11b1268");
		public static readonly Guid WorkPlaneCommandGuid = new Guid("42bcf790-dd87-4774-a8cf-9c7fa26f509a");
		public static readonly Guid GeneralPlateCommandGuid = new Guid("a7418c52-367a-4a88-91f6-d163335400aa");
		public static readonly Guid GeneralWeldCommandGuid = new Guid("48eaad94-b6f8-4102-a466-3c32db68b329");
		/// <summary>
		/// Paired with GeneralWeldCommandGuid the same way as the cut ids. A weld check that tests
		/// only one of the two fields passes over commands stored under the other.
		/// </summary>
		public static readonly Guid GeneralWeldCommand2Guid = new Guid("1ebc050e-3e26-429f-9ff3-12936b2cf1f6");
		public static readonly Guid ConnectorGridCommandGuid = new Guid("484ca5b7-3b1d-47e0-af63-b4d37a508a9d");
		public static readonly Guid FastenerGridCommandGuid = new Guid("a66fd6a7-30ba-4db3-af5b-411778eac98b");
		public static readonly Guid CleatCommandGuid = new Guid("460ce8c5-9f97-466c-8c32-a0607b4777e0");
		public static readonly Guid TonguePlateCommandGuid = new Guid("a2b89329-ece7-4e70-b814-93d51ee922e6");
		public static readonly Guid TonguePlateCommand2Guid = new Guid("d6e74e67-a252-4bf9-8148-7c115cb1adf5");
		/// <summary>
		/// Gusset commands have three ids: this one and versions 2 and 3. Removing any of them
		/// would leave the commands stored under it unnamed here.
		/// </summary>
		public static readonly Guid GussetCommandGuid = new Guid("541bb4fd-11b1-4782-a88b-6c057e61ed5c");
		public static readonly Guid GussetCommand2Guid = new Guid("56fef089-6b7e-47c9-81b7-9023c82b5e76");
		public static readonly Guid GussetCommand3Guid = new Guid("d585d285-627c-4552-8c5d-b2f507f991d5");
		public static readonly Guid LateralTorsionalRestraintCommandGuid = new Guid("87fecb47-20ec-4b2f-a8bd-f082fe932f9c");
		public static readonly Guid Plate2PlateCommandGuid = new Guid("b74c799e-51b0-4f57-8017-1721e6110221");
		public static readonly Guid NegativeVolumeCommandGuid = new Guid("953eb411-4423-4ad1-ad63-e14d742ece0f");
		public static readonly Guid CutPlateCommand2Guid = new Guid("af234dbe-1ff0-492e-9b21-383c385a0567");
		public static readonly Guid FinPlateCommand2Guid = new Guid("1f8d42a4-4b1f-443f-877f-05c106305bd6");
		public static readonly Guid CreateSpliceCommandGuid = new Guid("57ec3f76-1c83-492e-b5b4-26973f28efe8");
		public static readonly Guid EndPlateOnFlangesCommandGuid = new Guid("7f1c1f04-51ec-422b-ba60-bcae72adcd16");
		public static readonly Guid AddedMemberCommandGuid = new Guid("b068a170-134e-410b-abd3-f352f7a7eaba");
		public static readonly Guid BeamSegmentStubCommandGuid = new Guid("eb8a86f6-89cc-4060-9cd1-82fc24eb5c1e");
		public static readonly Guid TimberConnectingPlateCommandGuid = new Guid("059fd5aa-8ba8-4de3-9a5e-16659a2f1d6c");
		/// <summary>
		/// Each field is parsed from its string once, when the class is first used. Malformed text
		/// would make the Guid constructor throw FormatException, which surfaces as a
		/// TypeInitializationException on first access to the class.
		/// </summary>
		public static readonly Guid TimberGussetPlateCommandGuid = new Guid("d4bf0fcb-30b0-4c9d-9d1c-36ea28671940");
	}
}
