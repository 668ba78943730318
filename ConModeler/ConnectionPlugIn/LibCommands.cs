// The commands of the connection modeler that the connection converters (072) start their stored data from:
// each command's definition holds one record per parameter that its converter writes, with the kind of value
// the record keeps. Enum parameters start unchosen (see LibCmdParameters.Choice).
using CI.Common;
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLibCssService;
using PointClass = CI.UI.Common.PointClass;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>The base plate command: a plate under a member end with its anchors, foundation block and shear lug.</summary>
	public class BasePlateLibCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public BasePlateLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Each call builds a new parameter set with new prop objects. Records 1 to 37 are the
		/// plate's own, under the ids that IdPL names. Examples: 1 is the member reference, 7 the
		/// concrete material, 16 the shear lug section as a CssOpCmdProp, 31 the lug position as a
		/// point, and 37 the concrete surface. Records 150 to 152 hold material, plate and plate
		/// editor data. Records 401 to 426 form one grid under the ids of
		/// ConnectorsSubLibCmd3.myID. After it come the grid records 419 to 421 and 437 to 450,
		/// among them the mandrel diameter (449) and a second bolt assembly (450). No position
		/// reference (432) is kept.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new SelectOpCmdProp())
			.Double(3)
			.Double(4)
			.Object(7, new MatOpCmdProp())
			.Double(9)
			.Double(10)
			.Choice(12)
			.String(13)
			.Choice(14)
			.Choice(15)
			.Object(16, new CssOpCmdProp())
			.Double(17)
			.Double(18)
			.Choice(19)
			.Double(20)
			.Choice(21)
			.Double(22)
			.Object(25, new WeldDataCmdProp())
			.Double(27)
			.Double(28)
			.Double(30)
			.Object(31, new PointClass())
			.Object(32, new WeldDataCmdProp())
			.Object(33, new WeldDataCmdProp())
			.Choice(34)
			.Object(35, new SelectOpCmdProp())
			.Choice(36)
			.Object(37, new ConcreteBlockSurfaceCmdProp())
			.Object(105, new WeldDataCmdProp())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Object(401, new BoltAssemblyOpCmdProp())
			.Object(402, new AnchoringEditorData2())
			.Choice(403)
			.Object(404, new NumberGroups())
			.String(405)
			.Choice(406)
			.Choice(407)
			.Choice(408)
			.Object(409, new NumberGroups())
			.String(410)
			.Choice(411)
			.Choice(412)
			.Choice(414)
			.Object(415, new NumberGroups())
			.Object(416, new Integers())
			.Object(417, new NumberGroups())
			.Choice(418)
			.Double(419)
			.Choice(420)
			.Double(421)
			.Bool(422)
			.Choice(423)
			.Bool(424)
			.Object(425, new NumberGroups())
			.Object(426, new NumberGroups())
			.Double(437)
			.Choice(438)
			.Choice(439)
			.Choice(440)
			.Double(441)
			.Double(442)
			.Object(443, new MatOpCmdProp())
			.Double(444)
			.Object(445, new MatOpCmdProp())
			.Choice(446)
			.Double(447)
			.Double(448)
			.Object(449, new DiameterOfMandrelCmdProp())
			.Object(450, new BoltAssemblyOpCmdProp())
			.Create());
	}

	/// <summary>The cleat (clip angle) command: an angle joining a member to another, bolted on both legs.</summary>
	public class CleatLibCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public CleatLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Records 1 to 3 select parts, 4 is the angle's cross-section, and 31 and 32 are
		/// filter-switch selections. Four grids follow, each the 401 to 426 block moved by 0, 1000,
		/// 2000 and 3000. For example, the grid at 2000 keeps its bolt assembly under 2401 and its
		/// top layout under 2404. The blocks cannot meet, since one spans at most 26 ids and the
		/// next starts 1000 higher. Only the first grid has a position reference (432, as
		/// FinalNaming gives it); nothing is kept at 1432.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new SelectOpCmdProp())
			.Object(2, new SelectOpCmdProp())
			.Object(3, new SelectOpCmdProp())
			.Object(4, new CssOpCmdProp())
			.Double(5)
			.Double(6)
			.Choice(7)
			.Choice(8)
			.Bool(9)
			.Bool(10)
			.Double(11)
			.Bool(12)
			.Object(21, new WeldDataCmdProp())
			.Choice(24)
			.Object(25, new SelectOpCmdProp())
			.Choice(26)
			.Double(27)
			.Object(31, new SelectOpCmdWithFilterSwitchProp())
			.Object(32, new SelectOpCmdWithFilterSwitchProp())
			.Bool(33)
			.Bool(35)
			.Choice(36)
			.Choice(38)
			.Double(39)
			.Object(105, new WeldDataCmdProp())
			.Object(401, new BoltAssemblyOpCmdProp())
			.Object(402, new AnchoringEditorData2())
			.Choice(403)
			.Object(404, new NumberGroups())
			.String(405)
			.Choice(406)
			.Choice(407)
			.Choice(408)
			.Object(409, new NumberGroups())
			.String(410)
			.Choice(411)
			.Choice(412)
			.Choice(414)
			.Object(415, new NumberGroups())
			.Object(416, new Integers())
			.Object(417, new NumberGroups())
			.Choice(418)
			.Bool(422)
			.Choice(423)
			.Bool(424)
			.Object(425, new NumberGroups())
			.Object(426, new NumberGroups())
			.Choice(432)
			.Object(1401, new BoltAssemblyOpCmdProp())
			.Object(1402, new AnchoringEditorData2())
			.Choice(1403)
			.Object(1404, new NumberGroups())
			.String(1405)
			.Choice(1406)
			.Choice(1407)
			.Choice(1408)
			.Object(1409, new NumberGroups())
			.String(1410)
			.Choice(1411)
			.Choice(1412)
			.Choice(1414)
			.Object(1415, new NumberGroups())
			.Object(1416, new Integers())
			.Object(1417, new NumberGroups())
			.Choice(1418)
			.Bool(1422)
			.Choice(1423)
			.Bool(1424)
			.Object(1425, new NumberGroups())
			.Object(1426, new NumberGroups())
			.Object(2401, new BoltAssemblyOpCmdProp())
			.Object(2402, new AnchoringEditorData2())
			.Choice(2403)
			.Object(2404, new NumberGroups())
			.String(2405)
			.Choice(2406)
			.Choice(2407)
			.Choice(2408)
			.Object(2409, new NumberGroups())
			.String(2410)
			.Choice(2411)
			.Choice(2412)
			.Choice(2414)
			.Object(2415, new NumberGroups())
			.Object(2416, new Integers())
			.Object(2417, new NumberGroups())
			.Choice(2418)
			.Bool(2422)
			.Choice(2423)
			.Bool(2424)
			.Object(2425, new NumberGroups())
			.Object(2426, new NumberGroups())
			.Object(3401, new BoltAssemblyOpCmdProp())
			.Object(3402, new AnchoringEditorData2())
			.Choice(3403)
			.Object(3404, new NumberGroups())
			.String(3405)
			.Choice(3406)
			.Choice(3407)
			.Choice(3408)
			.Object(3409, new NumberGroups())
			.String(3410)
			.Choice(3411)
			.Choice(3412)
			.Choice(3414)
			.Object(3415, new NumberGroups())
			.Object(3416, new Integers())
			.Object(3417, new NumberGroups())
			.Choice(3418)
			.Bool(3422)
			.Choice(3423)
			.Bool(3424)
			.Object(3425, new NumberGroups())
			.Object(3426, new NumberGroups())
			.Create());
	}

	/// <summary>The connecting (tongue) plate command, second version: a gusset plate with a tongue, cap plate and bolts.</summary>
	public class TonguePlateLibCmd2 : ILibCmdItem
	{
		/// <summary>The record ids of the command's parameters.</summary>
		public enum myID
		{
			/// <summary>
			/// The values are the record ids that CreateDefine adds, but CreateDefine uses bare
			/// numbers, so a change to a value here must be matched there by hand.
			/// </summary>
			e_mlOpMemberIndex = 1,
			/// <summary>
			/// Added as a Choice, so its text stays empty until the command writes a value name.
			/// </summary>
			e_mlConectedTo = 2,
			e_mlConectedToHPlate = 3,
			e_mlFlangeTargetIndex = 4,
			e_mlConectedToOFlangePlate = 5,
			/// <summary>
			/// Record 13 is a MatOpCmdProp in CreateDefine: a material, not a selection.
			/// </summary>
			e_mlPlate = 13,
			/// <summary>
			/// Record 14 is held as PlateMprlData, not as a bare double.
			/// </summary>
			e_mlThickness = 14,
			e_mlWidth = 15,
			e_mlHeight = 16,
			/// <summary>
			/// Differs from e_mlXpos (23) only in letter case; the two are separate double records,
			/// and mixing them up reads the wrong value.
			/// </summary>
			e_mlXPos = 17,
			e_mlAngle = 18,
			e_mlShapeType = 19,
			e_mlShapeParam1 = 20,
			e_mlShapeParam2 = 21,
			/// <summary>
			/// Record 23, a double distinct from e_mlXPos (17) despite the near-identical name.
			/// </summary>
			e_mlXpos = 23,
			e_mlTongueLen = 24,
			e_mlTongueWidth = 25,
			e_mlTongueEcc = 26,
			e_mlAlignment = 27,
			e_mlTongueType = 28,
			e_mlOverlap = 29,
			/// <summary>
			/// Record 30 is a PlateMprlData, so the cap plate is stored as plate data rather than
			/// as a flag.
			/// </summary>
			e_mlCapPlate = 30,
			/// <summary>
			/// Stored as text (String record), not as a number.
			/// </summary>
			e_mlCapPlateOffset = 31,
			e_mlCapPlateShape = 32,
			e_mlConnType = 33,
			e_mlInsertedLen = 34,
			e_mlGPlateWeldData = 36,
			e_mlCapPlateWeldData = 37,
			e_mlTonguePlateWeldData = 38,
			/// <summary>
			/// Record 39 is a PlateEditorData object.
			/// </summary>
			e_mlShapeStack = 39,
			/// <summary>
			/// A Choice record, empty until written.
			/// </summary>
			e_mlRemainingPart = 42,
			/// <summary>
			/// Records 43 and 44 are SelectOpCmdWithFilterSwitchProp selections, unlike the plain
			/// selections at 1 and 3 to 5.
			/// </summary>
			e_mlBottomTargetIndex = 43,
			e_mlSideTargetIndex = 44,
		}

		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public TonguePlateLibCmd2(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Records 1 to 44 follow myID above; 36 to 38 hold three weld definitions. The shared
		/// records 105 and 150 to 152 follow, then one grid at 401 to 426 with no position
		/// reference. TonguePlateLibCmd returns exactly this set as well.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new SelectOpCmdProp())
			.Choice(2)
			.Object(3, new SelectOpCmdProp())
			.Object(4, new SelectOpCmdProp())
			.Object(5, new SelectOpCmdProp())
			.Object(13, new MatOpCmdProp())
			.Object(14, new PlateMprlData())
			.Double(15)
			.Double(16)
			.Double(17)
			.Double(18)
			.Choice(19)
			.Double(20)
			.Double(21)
			.Double(23)
			.Double(24)
			.Double(25)
			.Double(26)
			.Choice(27)
			.Choice(28)
			.Double(29)
			.Object(30, new PlateMprlData())
			.String(31)
			.Choice(32)
			.Choice(33)
			.Double(34)
			.Object(36, new WeldDataCmdProp())
			.Object(37, new WeldDataCmdProp())
			.Object(38, new WeldDataCmdProp())
			.Object(39, new PlateEditorData())
			.Choice(42)
			.Object(43, new SelectOpCmdWithFilterSwitchProp())
			.Object(44, new SelectOpCmdWithFilterSwitchProp())
			.Object(105, new WeldDataCmdProp())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Object(401, new BoltAssemblyOpCmdProp())
			.Object(402, new AnchoringEditorData2())
			.Choice(403)
			.Object(404, new NumberGroups())
			.String(405)
			.Choice(406)
			.Choice(407)
			.Choice(408)
			.Object(409, new NumberGroups())
			.String(410)
			.Choice(411)
			.Choice(412)
			.Choice(414)
			.Object(415, new NumberGroups())
			.Object(416, new Integers())
			.Object(417, new NumberGroups())
			.Choice(418)
			.Bool(422)
			.Choice(423)
			.Bool(424)
			.Object(425, new NumberGroups())
			.Object(426, new NumberGroups())
			.Create());
	}

	/// <summary>The connecting (tongue) plate command, first version (the same records as the second).</summary>
	public class TonguePlateLibCmd : ILibCmdItem
	{
		/// <summary>The record ids of the command's parameters (the names of the first version).</summary>
		public enum myID
		{
			/// <summary>
			/// Same ids as TonguePlateLibCmd2.myID; only the names differ, at 4, 5, 27, 30 and 43.
			/// A record written under either name lands in the same slot.
			/// </summary>
			e_mlOpMemberIndex = 1,
			e_mlConectedTo = 2,
			e_mlConectedToHPlate = 3,
			/// <summary>
			/// Same id as e_mlFlangeTargetIndex in TonguePlateLibCmd2.myID.
			/// </summary>
			e_mlConectedToOFElement = 4,
			e_mlConectedToOFPlate = 5,
			e_mlPlate = 13,
			e_mlThickness = 14,
			e_mlWidth = 15,
			e_mlHeight = 16,
			e_mlXPos = 17,
			e_mlAngle = 18,
			e_mlShapeType = 19,
			e_mlShapeParam1 = 20,
			e_mlShapeParam2 = 21,
			e_mlXpos = 23,
			e_mlTongueLen = 24,
			e_mlTongueWidth = 25,
			e_mlTongueEcc = 26,
			/// <summary>
			/// Same id (27) as e_mlAlignment in TonguePlateLibCmd2.myID.
			/// </summary>
			e_mlHorAlignment = 27,
			e_mlTongueType = 28,
			e_mlOverlap = 29,
			e_mlTonguePositionIndex = 30,
			e_mlCapPlateOffset = 31,
			e_mlCapPlateShape = 32,
			e_mlConnType = 33,
			e_mlInsertedLen = 34,
			e_mlGPlateWeldData = 36,
			e_mlCapPlateWeldData = 37,
			e_mlTonguePlateWeldData = 38,
			e_mlShapeStack = 39,
			e_mlRemainingPart = 42,
			/// <summary>
			/// Same id (43) as e_mlBottomTargetIndex in TonguePlateLibCmd2.myID.
			/// </summary>
			e_mlOpPlateBottomIndex = 43,
			e_mlSideTargetIndex = 44,
		}

		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public TonguePlateLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Passing null is allowed because the TonguePlateLibCmd2 constructor ignores its context.
		/// Both classes therefore yield identical record sets, and any change to
		/// TonguePlateLibCmd2's records changes this command too.
		/// </summary>
		public LibCmdDefine CreateDefine() => new TonguePlateLibCmd2(null).CreateDefine();
	}

	/// <summary>The command that cuts a member by another member, a plate or a work plane (second version).</summary>
	public class CutBeamLibCmd2 : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public CutBeamLibCmd2(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// No grid. Record 2 is the part selection and 15 a filter-switch selection. Records 12 and
		/// 105 are two separate weld definitions; the rest are choices, one double and one flag.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(2, new SelectOpCmdProp())
			.Double(3)
			.Choice(7)
			.Choice(8)
			.Object(12, new WeldDataCmdProp())
			.Choice(14)
			.Object(15, new SelectOpCmdWithFilterSwitchProp())
			.Choice(16)
			.Choice(17)
			.Bool(19)
			.Object(105, new WeldDataCmdProp())
			.Create());
	}

	/// <summary>The end plate command: a plate at a member end, bolted (two bolt grids at 0 and +1000).</summary>
	public class EndPlateLibCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public EndPlateLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Two grids, at 401 to 426 and at 1401 to 1426, and neither keeps a position reference.
		/// Records 251 to 261 (without 259) are the plate's dimensions and their choices. Records
		/// 105 and 106 are two weld definitions; 10 is a third.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new SelectOpCmdProp())
			.Object(2, new SelectOpCmdProp())
			.Bool(5)
			.Double(6)
			.Object(10, new WeldDataCmdProp())
			.Choice(12)
			.Bool(13)
			.Object(14, new PlateMprlData())
			.Double(15)
			.Double(16)
			.Double(17)
			.Object(19, new SelectOpCmdWithFilterSwitchProp())
			.Object(105, new WeldDataCmdProp())
			.Object(106, new WeldDataCmdProp())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Double(251)
			.Double(252)
			.Double(253)
			.Double(254)
			.Choice(255)
			.Choice(256)
			.Double(257)
			.Double(258)
			.Double(260)
			.Double(261)
			.Object(401, new BoltAssemblyOpCmdProp())
			.Object(402, new AnchoringEditorData2())
			.Choice(403)
			.Object(404, new NumberGroups())
			.String(405)
			.Choice(406)
			.Choice(407)
			.Choice(408)
			.Object(409, new NumberGroups())
			.String(410)
			.Choice(411)
			.Choice(412)
			.Choice(414)
			.Object(415, new NumberGroups())
			.Object(416, new Integers())
			.Object(417, new NumberGroups())
			.Choice(418)
			.Bool(422)
			.Choice(423)
			.Bool(424)
			.Object(425, new NumberGroups())
			.Object(426, new NumberGroups())
			.Object(1401, new BoltAssemblyOpCmdProp())
			.Object(1402, new AnchoringEditorData2())
			.Choice(1403)
			.Object(1404, new NumberGroups())
			.String(1405)
			.Choice(1406)
			.Choice(1407)
			.Choice(1408)
			.Object(1409, new NumberGroups())
			.String(1410)
			.Choice(1411)
			.Choice(1412)
			.Choice(1414)
			.Object(1415, new NumberGroups())
			.Object(1416, new Integers())
			.Object(1417, new NumberGroups())
			.Choice(1418)
			.Bool(1422)
			.Choice(1423)
			.Bool(1424)
			.Object(1425, new NumberGroups())
			.Object(1426, new NumberGroups())
			.Create());
	}

	/// <summary>The gusset command (third version): a gusset plate between members, welded and bolted.</summary>
	public class GussetLibCmd3 : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public GussetLibCmd3(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// The ids match GussetCommandProp: 1 Member, 3 Plate (a selection, not a material), 4 and
		/// 5 the flange member and filter, 13 to 18 size and shape, 20 Gap, 22 and 26 the notch.
		/// Records 29 and 30 are the bottom and side filter-switch selections. One grid at 401 to
		/// 426 follows, without a position reference.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new SelectOpCmdProp())
			.Choice(2)
			.Object(3, new SelectOpCmdProp())
			.Object(4, new SelectOpCmdProp())
			.Object(5, new SelectOpCmdProp())
			.Double(13)
			.Double(14)
			.Double(15)
			.Choice(16)
			.Double(17)
			.Double(18)
			.Double(20)
			.Choice(21)
			.Choice(22)
			.Choice(23)
			.Object(25, new WeldDataCmdProp())
			.Double(26)
			.Object(29, new SelectOpCmdWithFilterSwitchProp())
			.Object(30, new SelectOpCmdWithFilterSwitchProp())
			.Object(105, new WeldDataCmdProp())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Object(401, new BoltAssemblyOpCmdProp())
			.Object(402, new AnchoringEditorData2())
			.Choice(403)
			.Object(404, new NumberGroups())
			.String(405)
			.Choice(406)
			.Choice(407)
			.Choice(408)
			.Object(409, new NumberGroups())
			.String(410)
			.Choice(411)
			.Choice(412)
			.Choice(414)
			.Object(415, new NumberGroups())
			.Object(416, new Integers())
			.Object(417, new NumberGroups())
			.Choice(418)
			.Bool(422)
			.Choice(423)
			.Bool(424)
			.Object(425, new NumberGroups())
			.Object(426, new NumberGroups())
			.Create());
	}

	/// <summary>The lateral and torsional restraint of a plate of a member.</summary>
	public class LateralTorsionalRestraintLibCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public LateralTorsionalRestraintLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Exactly the ten ids of LTROperationProp. The restraint, torsional and lateral support
		/// types (5, 7, 9) are Choices, each followed by its double (spacing 6, stiffnesses 8 and
		/// 10).
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new SelectOpCmdWithFilterSwitchProp())
			.Bool(2)
			.Double(3)
			.Double(4)
			.Choice(5)
			.Double(6)
			.Choice(7)
			.Double(8)
			.Choice(9)
			.Double(10)
			.Create());
	}

	/// <summary>The member splice (plate to plate) command: a plate between two member ends, bolted (grids at 0 and +1000).</summary>
	public class Plate2PlateLibCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public Plate2PlateLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Two grids (401 and 1401) without position references. Records 1 and 2 select the two
		/// parts, and 251 to 258 (without 255 and 256) are plate dimensions as doubles.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new SelectOpCmdProp())
			.Object(2, new SelectOpCmdProp())
			.Double(4)
			.Object(6, new WeldDataCmdProp())
			.Object(105, new WeldDataCmdProp())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Double(251)
			.Double(252)
			.Double(253)
			.Double(254)
			.Double(257)
			.Double(258)
			.Object(401, new BoltAssemblyOpCmdProp())
			.Object(402, new AnchoringEditorData2())
			.Choice(403)
			.Object(404, new NumberGroups())
			.String(405)
			.Choice(406)
			.Choice(407)
			.Choice(408)
			.Object(409, new NumberGroups())
			.String(410)
			.Choice(411)
			.Choice(412)
			.Choice(414)
			.Object(415, new NumberGroups())
			.Object(416, new Integers())
			.Object(417, new NumberGroups())
			.Choice(418)
			.Bool(422)
			.Choice(423)
			.Bool(424)
			.Object(425, new NumberGroups())
			.Object(426, new NumberGroups())
			.Object(1401, new BoltAssemblyOpCmdProp())
			.Object(1402, new AnchoringEditorData2())
			.Choice(1403)
			.Object(1404, new NumberGroups())
			.String(1405)
			.Choice(1406)
			.Choice(1407)
			.Choice(1408)
			.Object(1409, new NumberGroups())
			.String(1410)
			.Choice(1411)
			.Choice(1412)
			.Choice(1414)
			.Object(1415, new NumberGroups())
			.Object(1416, new Integers())
			.Object(1417, new NumberGroups())
			.Choice(1418)
			.Bool(1422)
			.Choice(1423)
			.Bool(1424)
			.Object(1425, new NumberGroups())
			.Object(1426, new NumberGroups())
			.Create());
	}

	/// <summary>The negative volume command: a member or a plate (the general plate records at +10000) cut out of the parts it meets.</summary>
	public class NegativeVolumeLibCmd : ILibCmdItem
	{
		/// <summary>
		/// Written to record 9999 as the value's name.
		/// </summary>
		private readonly NvolType type;

		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public NegativeVolumeLibCmd(IConnectionEditorContextProvider contextProvider, NvolType type)
		{
			// Only the type is kept; the context is dropped, since CreateDefine does not use it.
			this.type = type;
		}

		/// <summary>
		/// Records 1 to 40 repeat AddedMemberCmd's records of the same ids and kinds, except that
		/// 34 is an empty Choice here. Records 10001 to 10042 are the GeneralPlateLibCmd.myID ids
		/// plus 10000, with the same kinds: 10001 Shape and 10042 the concrete surface. This range
		/// lacks 10025 and shifted copies of 105 and 150 to 152. The plate records 150 to 152 stay
		/// unshifted. Record 9999 keeps the type's name as text.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new CssOpCmdProp())
			.Double(2)
			.Double(3)
			.Double(4)
			.Double(5)
			.Double(6)
			.Double(7)
			.Double(8)
			.Double(9)
			.Double(10)
			.Bool(12)
			.Bool(13)
			.Choice(15)
			.Object(16, new SelectOpCmdProp())
			.Double(17)
			.Double(18)
			.Object(19, new SelectOpCmdProp())
			.Object(20, new SelectOpCmdProp())
			.Choice(21)
			.Choice(22)
			.Choice(23)
			.Choice(24)
			.Int(25)
			.Double(26)
			.Double(27)
			.Double(28)
			.Double(29)
			.Choice(31)
			.Choice(34)
			.Choice(36)
			.Object(38, new Point3D())
			.Object(39, new Point3D())
			.Object(40, new Point3D())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Choice(10001)
			.Double(10002)
			.Double(10003)
			.Double(10004)
			.Double(10005)
			.Double(10006)
			.Choice(10008)
			.Double(10009)
			.Double(10010)
			.Double(10011)
			.Double(10012)
			.Double(10013)
			.Double(10014)
			.Object(10015, new SelectOpCmdProp())
			.Choice(10016)
			.Choice(10017)
			.Choice(10018)
			.Choice(10019)
			.Double(10020)
			.Object(10021, new SelectOpCmdProp())
			.Double(10022)
			.Double(10023)
			.Double(10024)
			.Object(10026, new RegionDataCmdProp())
			.String(10027)
			.Int(10028)
			.Choice(10031)
			.Choice(10033)
			.Choice(10034)
			.Double(10037)
			.Double(10038)
			.Double(10039)
			.Object(10041, new SelectOpCmdProp())
			.Object(10042, new ConcreteBlockSurfaceCmdProp())
			.Enum(9999, type)
			.Create());
	}

	/// <summary>The opening command: an opening in a plate of a member, optionally stiffened.</summary>
	public class OpeningLibCmd : ILibCmdItem
	{
		/// <summary>The record ids of the opening's parameters.</summary>
		public enum OpeningCmdItemIds
		{
			/// <summary>
			/// These values are the records 1 to 19 that CreateDefine adds in this order.
			/// EPlateCIndex is built by casting them, so a change here moves its ids as well.
			/// </summary>
			PlateRef = 1,
			Shape = 2,
			XPosition = 3,
			Eccentricity = 4,
			Width = 5,
			Depth = 6,
			RoundingRadius = 7,
			Rotation = 8,
			Diameter = 9,
			/// <summary>
			/// Record 10 is an Int, the only integer among the opening's records.
			/// </summary>
			NVert = 10,
			Location = 11,
			/// <summary>
			/// Records 12 and 13 are text.
			/// </summary>
			WidthsString = 12,
			DepthsString = 13,
			/// <summary>
			/// Records 14 and 15 are text as well; EPlateCIndex has no name for them.
			/// </summary>
			WidthsStringI = 14,
			DepthsStringI = 15,
			/// <summary>
			/// Record 16 is a flag; 17 to 19 are used with it.
			/// </summary>
			Stiffener = 16,
			StiffenerPlateThickness = 17,
			/// <summary>
			/// Record 18 is a MatOpCmdProp.
			/// </summary>
			StiffenerPlateMaterial = 18,
			StiffenerWidth = 19,
		}

		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public OpeningLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Record 1 is a filter-switch selection and 18 a material; the rest are numbers, text and
		/// the two Choices 2 and 11. There is no grid and no weld.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new SelectOpCmdWithFilterSwitchProp())
			.Choice(2)
			.Double(3)
			.Double(4)
			.Double(5)
			.Double(6)
			.Double(7)
			.Double(8)
			.Double(9)
			.Int(10)
			.Choice(11)
			.String(12)
			.String(13)
			.String(14)
			.String(15)
			.Bool(16)
			.Double(17)
			.Object(18, new MatOpCmdProp())
			.Double(19)
			.Create());
	}

	/// <summary>The command that cuts a plate by another part (second version).</summary>
	public class CutPlateCmd2 : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public CutPlateCmd2(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Just four records: two Choices, a double and one weld definition; none holds a
		/// selection.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Choice(3)
			.Choice(4)
			.Double(5)
			.Object(105, new WeldDataCmdProp())
			.Create());
	}

	/// <summary>The rib command: a rib plate on a member.</summary>
	public class RibLibCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public RibLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Records 2 and 3 are plain selections and 23 a filter-switch selection. Records 15 and 20
		/// are Ints, 17 and 21 flags. The plate records 150 to 152 and the weld 105 follow; there
		/// is no grid.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(2, new SelectOpCmdProp())
			.Object(3, new SelectOpCmdProp())
			.Double(7)
			.Double(8)
			.Double(9)
			.Choice(10)
			.Choice(11)
			.Choice(12)
			.Int(15)
			.Double(16)
			.Bool(17)
			.Double(18)
			.Double(19)
			.Int(20)
			.Bool(21)
			.Object(23, new SelectOpCmdWithFilterSwitchProp())
			.Object(105, new WeldDataCmdProp())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Create());
	}

	/// <summary>The fin (shear) plate command (second version), bolted (grids at 0 and +1000).</summary>
	public class FinPlateLibCmd2 : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public FinPlateLibCmd2(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Two grids, 401 to 426 and 1401 to 1426, each with its position reference: 432 for the
		/// first and 1432 (432 + 1000) for the second, as FinalNaming gives. Records 105 and 106
		/// are two weld definitions.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new SelectOpCmdProp())
			.Object(3, new SelectOpCmdProp())
			.Choice(5)
			.Double(6)
			.Double(7)
			.Double(8)
			.Double(9)
			.Choice(10)
			.Bool(11)
			.Double(12)
			.Object(15, new SelectOpCmdProp())
			.Choice(16)
			.Choice(17)
			.Double(18)
			.Object(105, new WeldDataCmdProp())
			.Object(106, new WeldDataCmdProp())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Object(401, new BoltAssemblyOpCmdProp())
			.Object(402, new AnchoringEditorData2())
			.Choice(403)
			.Object(404, new NumberGroups())
			.String(405)
			.Choice(406)
			.Choice(407)
			.Choice(408)
			.Object(409, new NumberGroups())
			.String(410)
			.Choice(411)
			.Choice(412)
			.Choice(414)
			.Object(415, new NumberGroups())
			.Object(416, new Integers())
			.Object(417, new NumberGroups())
			.Choice(418)
			.Bool(422)
			.Choice(423)
			.Bool(424)
			.Object(425, new NumberGroups())
			.Object(426, new NumberGroups())
			.Choice(432)
			.Object(1401, new BoltAssemblyOpCmdProp())
			.Object(1402, new AnchoringEditorData2())
			.Choice(1403)
			.Object(1404, new NumberGroups())
			.String(1405)
			.Choice(1406)
			.Choice(1407)
			.Choice(1408)
			.Object(1409, new NumberGroups())
			.String(1410)
			.Choice(1411)
			.Choice(1412)
			.Choice(1414)
			.Object(1415, new NumberGroups())
			.Object(1416, new Integers())
			.Object(1417, new NumberGroups())
			.Choice(1418)
			.Bool(1422)
			.Choice(1423)
			.Bool(1424)
			.Object(1425, new NumberGroups())
			.Object(1426, new NumberGroups())
			.Choice(1432)
			.Create());
	}

	/// <summary>The shifted end plate (end plate on flanges) command.</summary>
	public class EndPlateOnFlangesLibCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public EndPlateOnFlangesLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Two plate data sets are kept apart from 150 to 152: material 7 with 8 (mprl) and 12
		/// (editor), and 23 (editor) with 24 (mprl). One grid at 401 to 426 follows, with no
		/// position reference.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new SelectOpCmdProp())
			.Object(2, new SelectOpCmdProp())
			.Object(3, new SelectOpCmdProp())
			.Bool(4)
			.Choice(6)
			.Object(7, new MatOpCmdProp())
			.Object(8, new PlateMprlData())
			.Bool(9)
			.Double(10)
			.Object(12, new PlateEditorData())
			.Object(14, new WeldDataCmdProp())
			.Object(15, new WeldDataCmdProp())
			.Choice(17)
			.Double(19)
			.Double(20)
			.Double(21)
			.Double(22)
			.Object(23, new PlateEditorData())
			.Object(24, new PlateMprlData())
			.Object(105, new WeldDataCmdProp())
			.Object(106, new WeldDataCmdProp())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Double(251)
			.Double(252)
			.Double(253)
			.Double(254)
			.Choice(255)
			.Choice(256)
			.Object(401, new BoltAssemblyOpCmdProp())
			.Object(402, new AnchoringEditorData2())
			.Choice(403)
			.Object(404, new NumberGroups())
			.String(405)
			.Choice(406)
			.Choice(407)
			.Choice(408)
			.Object(409, new NumberGroups())
			.String(410)
			.Choice(411)
			.Choice(412)
			.Choice(414)
			.Object(415, new NumberGroups())
			.Object(416, new Integers())
			.Object(417, new NumberGroups())
			.Choice(418)
			.Bool(422)
			.Choice(423)
			.Bool(424)
			.Object(425, new NumberGroups())
			.Object(426, new NumberGroups())
			.Create());
	}

	/// <summary>The splice command: splice plates on a member, bolted (grids at 0 and +1000).</summary>
	public class SpliceLibCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public SpliceLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Records 3 to 22 follow CommRsProp's splice names: 3 B1, 9 SpliceSelectPlate, 12
		/// TransversalWeld, 15 BackingPlate (a flag) with 16 and 17, 18 SplicedMember, 22 Gap. Two
		/// grids (401 and 1401) follow, each with a position reference, 432 and 1432.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Double(3)
			.Double(4)
			.Double(5)
			.Double(6)
			.Choice(7)
			.Choice(8)
			.Object(9, new SelectOpCmdProp())
			.Choice(11)
			.Object(12, new WeldDataCmdProp())
			.Object(14, new SelectOpCmdProp())
			.Bool(15)
			.Object(16, new PlateMprlData())
			.Double(17)
			.Object(18, new SelectOpCmdWithFilterSwitchProp())
			.Choice(19)
			.Double(20)
			.Double(21)
			.Double(22)
			.Object(105, new WeldDataCmdProp())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Object(401, new BoltAssemblyOpCmdProp())
			.Object(402, new AnchoringEditorData2())
			.Choice(403)
			.Object(404, new NumberGroups())
			.String(405)
			.Choice(406)
			.Choice(407)
			.Choice(408)
			.Object(409, new NumberGroups())
			.String(410)
			.Choice(411)
			.Choice(412)
			.Choice(414)
			.Object(415, new NumberGroups())
			.Object(416, new Integers())
			.Object(417, new NumberGroups())
			.Choice(418)
			.Bool(422)
			.Choice(423)
			.Bool(424)
			.Object(425, new NumberGroups())
			.Object(426, new NumberGroups())
			.Choice(432)
			.Object(1401, new BoltAssemblyOpCmdProp())
			.Object(1402, new AnchoringEditorData2())
			.Choice(1403)
			.Object(1404, new NumberGroups())
			.String(1405)
			.Choice(1406)
			.Choice(1407)
			.Choice(1408)
			.Object(1409, new NumberGroups())
			.String(1410)
			.Choice(1411)
			.Choice(1412)
			.Choice(1414)
			.Object(1415, new NumberGroups())
			.Object(1416, new Integers())
			.Object(1417, new NumberGroups())
			.Choice(1418)
			.Bool(1422)
			.Choice(1423)
			.Bool(1424)
			.Object(1425, new NumberGroups())
			.Object(1426, new NumberGroups())
			.Choice(1432)
			.Create());
	}

	/// <summary>The stiffener command: stiffening plates of a member.</summary>
	public class StiffenerLibCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public StiffenerLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Records 1 to 17 follow CommRsProp's stiffener names: 1 Hitting, 4 RepeatCount as an Int,
		/// 14 CutCorners as a flag. Records 25 to 27 are the StfRsProp records: the part choice, a
		/// filter-switch selection and the flanges weld. CommRsProp reuses some of these ids for
		/// splice parameters, so an id alone does not say which parameter it is.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new SelectOpCmdProp())
			.Double(2)
			.Double(3)
			.Int(4)
			.Double(5)
			.Double(6)
			.Choice(11)
			.Choice(12)
			.Double(13)
			.Bool(14)
			.Double(15)
			.Double(16)
			.Double(17)
			.Choice(25)
			.Object(26, new SelectOpCmdWithFilterSwitchProp())
			.Object(27, new WeldDataCmdProp())
			.Object(105, new WeldDataCmdProp())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Create());
	}

	/// <summary>The added (stiffening) member command: a member added into the connection, or into a hole.</summary>
	public class AddedMemberCmd : ILibCmdItem
	{
		/// <summary>
		/// Written to record 34 as the value's name, for example "AddingIntoHole".
		/// </summary>
		private readonly AddedMemberType type;

		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public AddedMemberCmd(IConnectionEditorContextProvider contextProvider, AddedMemberType type)
		{
			// Only the type is kept; the context is dropped.
			this.type = type;
		}

		/// <summary>
		/// Record 34 is added last, as an Enum, so it starts with the type's name rather than empty
		/// text. No earlier record uses 34. If one did, Add would replace it, since the builder
		/// keys records by id and the last one added wins. There are no plate records (150 to 152)
		/// and no grid, just the weld 105.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new CssOpCmdProp())
			.Double(2)
			.Double(3)
			.Double(4)
			.Double(5)
			.Double(6)
			.Double(7)
			.Double(8)
			.Double(9)
			.Double(10)
			.Bool(12)
			.Bool(13)
			.Choice(15)
			.Object(16, new SelectOpCmdProp())
			.Double(17)
			.Double(18)
			.Object(19, new SelectOpCmdProp())
			.Object(20, new SelectOpCmdProp())
			.Choice(21)
			.Choice(22)
			.Choice(23)
			.Choice(24)
			.Int(25)
			.Double(26)
			.Double(27)
			.Double(28)
			.Double(29)
			.Choice(31)
			.Choice(36)
			.Object(38, new Point3D())
			.Object(39, new Point3D())
			.Object(40, new Point3D())
			.Object(105, new WeldDataCmdProp())
			.Enum(34, type)
			.Create());
	}

	/// <summary>The general plate command: a plate placed at the joint, on a member, on a plate, on a concrete block or by a coordinate system.</summary>
	public class GeneralPlateLibCmd : ILibCmdItem
	{
		/// <summary>The record ids of the plate's parameters (before the shift the command is made with).</summary>
		public enum myID
		{
			/// <summary>
			/// The ids before the shift: built with shiftId 10000, Shape is kept at 10001 and Width
			/// at 10002.
			/// </summary>
			Shape = 1,
			Width = 2,
			Width2 = 3,
			Height = 4,
			Height2 = 5,
			Radius = 6,
			RelatedTo = 8,
			OffsetX = 9,
			OffsetY = 10,
			OffsetZ = 11,
			RotationX = 12,
			RotationY = 13,
			RotationZ = 14,
			/// <summary>
			/// Records 15 and 21 are plain SelectOpCmdProp selections.
			/// </summary>
			SelectOpCmdProp = 15,
			Function = 16,
			PositionCode = 17,
			StiffenersFunction_Ex = 18,
			StiffenersLocationEx = 19,
			PositionY = 20,
			SelectOpCmdProp3 = 21,
			PositionX = 22,
			Pitch = 23,
			RotationAngle = 24,
			/// <summary>
			/// Record 26 is a RegionDataCmdProp, not a list of numbers.
			/// </summary>
			PolygonData = 26,
			/// <summary>
			/// Record 27 is text.
			/// </summary>
			CoordinateSystemData = 27,
			/// <summary>
			/// Record 28 is an Int.
			/// </summary>
			WhichPlateStiffens = 28,
			StiffenersLocation = 31,
			PlateType = 33,
			WorkPlaneInputMethod = 34,
			/// <summary>
			/// Records 37 to 39 are three doubles, one per vector component.
			/// </summary>
			NormalVectorX = 37,
			NormalVectorY = 38,
			NormalVectorZ = 39,
			/// <summary>
			/// Record 41 is a SelectOpCmdProp; 42 is a ConcreteBlockSurfaceCmdProp.
			/// </summary>
			ConcreteBlockCmdId = 41,
			SelectConcreteSurfaceId = 42,
		}

		/// <summary>
		/// Added by the builder to every id here, including the weld 105 and the plate records 150
		/// to 152. With 10000, for example, the material is kept at 10150.
		/// </summary>
		private readonly int shiftId;

		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public GeneralPlateLibCmd(IConnectionEditorContextProvider contextProvider, int shiftId)
		{
			// Only the shift is kept; the context is dropped.
			this.shiftId = shiftId;
		}

		/// <summary>
		/// The builder gets the shift, so each id written below moves by it. Record 25, a flag, has
		/// no name in myID.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters(shiftId)
			.Choice(1)
			.Double(2)
			.Double(3)
			.Double(4)
			.Double(5)
			.Double(6)
			.Choice(8)
			.Double(9)
			.Double(10)
			.Double(11)
			.Double(12)
			.Double(13)
			.Double(14)
			.Object(15, new SelectOpCmdProp())
			.Choice(16)
			.Choice(17)
			.Choice(18)
			.Choice(19)
			.Double(20)
			.Object(21, new SelectOpCmdProp())
			.Double(22)
			.Double(23)
			.Double(24)
			.Bool(25)
			.Object(26, new RegionDataCmdProp())
			.String(27)
			.Int(28)
			.Choice(31)
			.Choice(33)
			.Choice(34)
			.Double(37)
			.Double(38)
			.Double(39)
			.Object(41, new SelectOpCmdProp())
			.Object(42, new ConcreteBlockSurfaceCmdProp())
			.Object(105, new WeldDataCmdProp())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Create());
	}

	/// <summary>The member stub command: a stub of a member with its plates and bolts.</summary>
	public class StubLibCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public StubLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Records 1 and 2 select the parts, and 251 to 258 hold plate dimensions and two Choices.
		/// Records 301 to 312 are a further group of flags, doubles, plate data (308), a choice
		/// (309) and a cross-section (310). One grid at 401 to 426 follows, without a position
		/// reference.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new SelectOpCmdProp())
			.Object(2, new SelectOpCmdProp())
			.Double(4)
			.Object(6, new WeldDataCmdProp())
			.Object(105, new WeldDataCmdProp())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Double(251)
			.Double(252)
			.Double(253)
			.Double(254)
			.Choice(255)
			.Choice(256)
			.Double(257)
			.Double(258)
			.Bool(301)
			.Double(302)
			.Double(303)
			.Double(304)
			.Double(305)
			.Bool(306)
			.Object(308, new PlateMprlData())
			.Choice(309)
			.Object(310, new CssOpCmdProp())
			.Double(311)
			.Double(312)
			.Object(401, new BoltAssemblyOpCmdProp())
			.Object(402, new AnchoringEditorData2())
			.Choice(403)
			.Object(404, new NumberGroups())
			.String(405)
			.Choice(406)
			.Choice(407)
			.Choice(408)
			.Object(409, new NumberGroups())
			.String(410)
			.Choice(411)
			.Choice(412)
			.Choice(414)
			.Object(415, new NumberGroups())
			.Object(416, new Integers())
			.Object(417, new NumberGroups())
			.Choice(418)
			.Bool(422)
			.Choice(423)
			.Bool(424)
			.Object(425, new NumberGroups())
			.Object(426, new NumberGroups())
			.Create());
	}

	/// <summary>The timber connecting plate command: gusset, tongue, cap and inserted plates with bolts (tongue grid +1100, inserted grid +1200).</summary>
	public class TimberConnectingPlateLibCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public TimberConnectingPlateLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// The two grids sit at +1100 and +1200 from the usual block. The first bolt assembly is at
		/// 401 + 1100 = 1501, its position reference at 432 + 1100 = 1532, and the second grid's at
		/// 1601 and 1632. There are no grid records at 401 to 426 and no material at 150; plate
		/// data is kept at 14, 32, 57 and 64, with a material at 63.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(1, new SelectOpCmdProp())
			.Object(3, new SelectOpCmdProp())
			.Object(4, new SelectOpCmdProp())
			.Object(5, new SelectOpCmdProp())
			.Object(14, new PlateMprlData())
			.Double(15)
			.Double(16)
			.Double(17)
			.Double(18)
			.Choice(19)
			.Double(20)
			.Double(21)
			.Double(25)
			.Double(26)
			.Double(27)
			.Double(28)
			.Choice(29)
			.Double(31)
			.Object(32, new PlateMprlData())
			.String(33)
			.Choice(34)
			.Choice(35)
			.Double(36)
			.Object(38, new WeldDataCmdProp())
			.Object(40, new WeldDataCmdProp())
			.Object(41, new PlateEditorData())
			.Object(42, new PlateEditorData())
			.Choice(44)
			.Object(45, new SelectOpCmdWithFilterSwitchProp())
			.Object(46, new SelectOpCmdWithFilterSwitchProp())
			.Choice(50)
			.Choice(56)
			.Object(57, new PlateMprlData())
			.Choice(58)
			.Double(59)
			.Double(60)
			.Object(61, new PlateEditorData())
			.Object(62, new WeldDataCmdProp())
			.Object(63, new MatOpCmdProp())
			.Object(64, new PlateMprlData())
			.Object(105, new WeldDataCmdProp())
			.Object(152, new PlateEditorData())
			.Object(1501, new BoltAssemblyOpCmdProp())
			.Object(1502, new AnchoringEditorData2())
			.Choice(1503)
			.Object(1504, new NumberGroups())
			.String(1505)
			.Choice(1506)
			.Choice(1507)
			.Choice(1508)
			.Object(1509, new NumberGroups())
			.String(1510)
			.Choice(1511)
			.Choice(1512)
			.Choice(1514)
			.Object(1515, new NumberGroups())
			.Object(1516, new Integers())
			.Object(1517, new NumberGroups())
			.Choice(1518)
			.Bool(1522)
			.Choice(1523)
			.Bool(1524)
			.Object(1525, new NumberGroups())
			.Object(1526, new NumberGroups())
			.Choice(1532)
			.Object(1601, new BoltAssemblyOpCmdProp())
			.Object(1602, new AnchoringEditorData2())
			.Choice(1603)
			.Object(1604, new NumberGroups())
			.String(1605)
			.Choice(1606)
			.Choice(1607)
			.Choice(1608)
			.Object(1609, new NumberGroups())
			.String(1610)
			.Choice(1611)
			.Choice(1612)
			.Choice(1614)
			.Object(1615, new NumberGroups())
			.Object(1616, new Integers())
			.Object(1617, new NumberGroups())
			.Choice(1618)
			.Bool(1622)
			.Choice(1623)
			.Bool(1624)
			.Object(1625, new NumberGroups())
			.Object(1626, new NumberGroups())
			.Choice(1632)
			.Create());
	}

	/// <summary>The timber gusset plate command: a plate with one bolt set per connected member (grid of member i at +1000000 + 100 i).</summary>
	public class TimberGussetPlateLibCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public TimberGussetPlateLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Records 7 to 25 (odd ids) are ten member selections. Ten grid blocks follow: block i (0
		/// to 9) spans 1000401 + 100 i to 1000432 + 100 i. For example, i = 3 gives 1000701 to
		/// 1000732. Besides 401 to 426, each block holds 430 and 431 (doubles) and its position
		/// reference 432. One block spans at most 32 ids and the next starts 100 higher, so blocks
		/// never overlap.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Int(1)
			.Choice(2)
			.Int(3)
			.Double(4)
			.Double(5)
			.Object(7, new SelectOpCmdProp())
			.Object(9, new SelectOpCmdProp())
			.Object(11, new SelectOpCmdProp())
			.Object(13, new SelectOpCmdProp())
			.Object(15, new SelectOpCmdProp())
			.Object(17, new SelectOpCmdProp())
			.Object(19, new SelectOpCmdProp())
			.Object(21, new SelectOpCmdProp())
			.Object(23, new SelectOpCmdProp())
			.Object(25, new SelectOpCmdProp())
			.Bool(27)
			.Choice(28)
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Object(1000401, new BoltAssemblyOpCmdProp())
			.Object(1000402, new AnchoringEditorData2())
			.Choice(1000403)
			.Object(1000404, new NumberGroups())
			.String(1000405)
			.Choice(1000406)
			.Choice(1000407)
			.Choice(1000408)
			.Object(1000409, new NumberGroups())
			.String(1000410)
			.Choice(1000411)
			.Choice(1000412)
			.Choice(1000414)
			.Object(1000415, new NumberGroups())
			.Object(1000416, new Integers())
			.Object(1000417, new NumberGroups())
			.Choice(1000418)
			.Bool(1000422)
			.Choice(1000423)
			.Bool(1000424)
			.Object(1000425, new NumberGroups())
			.Object(1000426, new NumberGroups())
			.Double(1000430)
			.Double(1000431)
			.Choice(1000432)
			.Object(1000501, new BoltAssemblyOpCmdProp())
			.Object(1000502, new AnchoringEditorData2())
			.Choice(1000503)
			.Object(1000504, new NumberGroups())
			.String(1000505)
			.Choice(1000506)
			.Choice(1000507)
			.Choice(1000508)
			.Object(1000509, new NumberGroups())
			.String(1000510)
			.Choice(1000511)
			.Choice(1000512)
			.Choice(1000514)
			.Object(1000515, new NumberGroups())
			.Object(1000516, new Integers())
			.Object(1000517, new NumberGroups())
			.Choice(1000518)
			.Bool(1000522)
			.Choice(1000523)
			.Bool(1000524)
			.Object(1000525, new NumberGroups())
			.Object(1000526, new NumberGroups())
			.Double(1000530)
			.Double(1000531)
			.Choice(1000532)
			.Object(1000601, new BoltAssemblyOpCmdProp())
			.Object(1000602, new AnchoringEditorData2())
			.Choice(1000603)
			.Object(1000604, new NumberGroups())
			.String(1000605)
			.Choice(1000606)
			.Choice(1000607)
			.Choice(1000608)
			.Object(1000609, new NumberGroups())
			.String(1000610)
			.Choice(1000611)
			.Choice(1000612)
			.Choice(1000614)
			.Object(1000615, new NumberGroups())
			.Object(1000616, new Integers())
			.Object(1000617, new NumberGroups())
			.Choice(1000618)
			.Bool(1000622)
			.Choice(1000623)
			.Bool(1000624)
			.Object(1000625, new NumberGroups())
			.Object(1000626, new NumberGroups())
			.Double(1000630)
			.Double(1000631)
			.Choice(1000632)
			.Object(1000701, new BoltAssemblyOpCmdProp())
			.Object(1000702, new AnchoringEditorData2())
			.Choice(1000703)
			.Object(1000704, new NumberGroups())
			.String(1000705)
			.Choice(1000706)
			.Choice(1000707)
			.Choice(1000708)
			.Object(1000709, new NumberGroups())
			.String(1000710)
			.Choice(1000711)
			.Choice(1000712)
			.Choice(1000714)
			.Object(1000715, new NumberGroups())
			.Object(1000716, new Integers())
			.Object(1000717, new NumberGroups())
			.Choice(1000718)
			.Bool(1000722)
			.Choice(1000723)
			.Bool(1000724)
			.Object(1000725, new NumberGroups())
			.Object(1000726, new NumberGroups())
			.Double(1000730)
			.Double(1000731)
			.Choice(1000732)
			.Object(1000801, new BoltAssemblyOpCmdProp())
			.Object(1000802, new AnchoringEditorData2())
			.Choice(1000803)
			.Object(1000804, new NumberGroups())
			.String(1000805)
			.Choice(1000806)
			.Choice(1000807)
			.Choice(1000808)
			.Object(1000809, new NumberGroups())
			.String(1000810)
			.Choice(1000811)
			.Choice(1000812)
			.Choice(1000814)
			.Object(1000815, new NumberGroups())
			.Object(1000816, new Integers())
			.Object(1000817, new NumberGroups())
			.Choice(1000818)
			.Bool(1000822)
			.Choice(1000823)
			.Bool(1000824)
			.Object(1000825, new NumberGroups())
			.Object(1000826, new NumberGroups())
			.Double(1000830)
			.Double(1000831)
			.Choice(1000832)
			.Object(1000901, new BoltAssemblyOpCmdProp())
			.Object(1000902, new AnchoringEditorData2())
			.Choice(1000903)
			.Object(1000904, new NumberGroups())
			.String(1000905)
			.Choice(1000906)
			.Choice(1000907)
			.Choice(1000908)
			.Object(1000909, new NumberGroups())
			.String(1000910)
			.Choice(1000911)
			.Choice(1000912)
			.Choice(1000914)
			.Object(1000915, new NumberGroups())
			.Object(1000916, new Integers())
			.Object(1000917, new NumberGroups())
			.Choice(1000918)
			.Bool(1000922)
			.Choice(1000923)
			.Bool(1000924)
			.Object(1000925, new NumberGroups())
			.Object(1000926, new NumberGroups())
			.Double(1000930)
			.Double(1000931)
			.Choice(1000932)
			.Object(1001001, new BoltAssemblyOpCmdProp())
			.Object(1001002, new AnchoringEditorData2())
			.Choice(1001003)
			.Object(1001004, new NumberGroups())
			.String(1001005)
			.Choice(1001006)
			.Choice(1001007)
			.Choice(1001008)
			.Object(1001009, new NumberGroups())
			.String(1001010)
			.Choice(1001011)
			.Choice(1001012)
			.Choice(1001014)
			.Object(1001015, new NumberGroups())
			.Object(1001016, new Integers())
			.Object(1001017, new NumberGroups())
			.Choice(1001018)
			.Bool(1001022)
			.Choice(1001023)
			.Bool(1001024)
			.Object(1001025, new NumberGroups())
			.Object(1001026, new NumberGroups())
			.Double(1001030)
			.Double(1001031)
			.Choice(1001032)
			.Object(1001101, new BoltAssemblyOpCmdProp())
			.Object(1001102, new AnchoringEditorData2())
			.Choice(1001103)
			.Object(1001104, new NumberGroups())
			.String(1001105)
			.Choice(1001106)
			.Choice(1001107)
			.Choice(1001108)
			.Object(1001109, new NumberGroups())
			.String(1001110)
			.Choice(1001111)
			.Choice(1001112)
			.Choice(1001114)
			.Object(1001115, new NumberGroups())
			.Object(1001116, new Integers())
			.Object(1001117, new NumberGroups())
			.Choice(1001118)
			.Bool(1001122)
			.Choice(1001123)
			.Bool(1001124)
			.Object(1001125, new NumberGroups())
			.Object(1001126, new NumberGroups())
			.Double(1001130)
			.Double(1001131)
			.Choice(1001132)
			.Object(1001201, new BoltAssemblyOpCmdProp())
			.Object(1001202, new AnchoringEditorData2())
			.Choice(1001203)
			.Object(1001204, new NumberGroups())
			.String(1001205)
			.Choice(1001206)
			.Choice(1001207)
			.Choice(1001208)
			.Object(1001209, new NumberGroups())
			.String(1001210)
			.Choice(1001211)
			.Choice(1001212)
			.Choice(1001214)
			.Object(1001215, new NumberGroups())
			.Object(1001216, new Integers())
			.Object(1001217, new NumberGroups())
			.Choice(1001218)
			.Bool(1001222)
			.Choice(1001223)
			.Bool(1001224)
			.Object(1001225, new NumberGroups())
			.Object(1001226, new NumberGroups())
			.Double(1001230)
			.Double(1001231)
			.Choice(1001232)
			.Object(1001301, new BoltAssemblyOpCmdProp())
			.Object(1001302, new AnchoringEditorData2())
			.Choice(1001303)
			.Object(1001304, new NumberGroups())
			.String(1001305)
			.Choice(1001306)
			.Choice(1001307)
			.Choice(1001308)
			.Object(1001309, new NumberGroups())
			.String(1001310)
			.Choice(1001311)
			.Choice(1001312)
			.Choice(1001314)
			.Object(1001315, new NumberGroups())
			.Object(1001316, new Integers())
			.Object(1001317, new NumberGroups())
			.Choice(1001318)
			.Bool(1001322)
			.Choice(1001323)
			.Bool(1001324)
			.Object(1001325, new NumberGroups())
			.Object(1001326, new NumberGroups())
			.Double(1001330)
			.Double(1001331)
			.Choice(1001332)
			.Create());
	}

	/// <summary>The cross-section widener command.</summary>
	public class WidenerLibCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public WidenerLibCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// The widener's own records start at 600: 600 is the selection, and 602 to 609 are its
		/// choices and sizes (no 601). The weld 105 and the plate records 150 to 152 are shared.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Object(105, new WeldDataCmdProp())
			.Object(150, new MatOpCmdProp())
			.Object(151, new PlateMprlData())
			.Object(152, new PlateEditorData())
			.Object(600, new SelectOpCmdProp())
			.Choice(602)
			.Choice(603)
			.Double(604)
			.Double(605)
			.Choice(606)
			.Double(607)
			.Double(608)
			.Double(609)
			.Create());
	}

	/// <summary>The work plane command.</summary>
	public class WorkPlaneCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public WorkPlaneCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Records 500 to 516: two Choices, three selections (502 to 504), nine doubles, and two
		/// flags at 514 and 516.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Choice(500)
			.Choice(501)
			.Object(502, new SelectOpCmdProp())
			.Object(503, new SelectOpCmdProp())
			.Object(504, new SelectOpCmdProp())
			.Double(505)
			.Double(506)
			.Double(507)
			.Double(508)
			.Double(509)
			.Double(510)
			.Double(511)
			.Double(512)
			.Double(513)
			.Bool(514)
			.Double(515)
			.Bool(516)
			.Create());
	}

	/// <summary>The fastener grid command: a grid of bolts, anchors, pins or contacts over connected items (records 800 on), with its foundation block (10000 on) and local coordinate system.</summary>
	public class FastenerGridCmd : ILibCmdItem
	{
		/// <summary>The definition does not depend on the connection being edited, so the context may be null.</summary>
		public FastenerGridCmd(IConnectionEditorContextProvider contextProvider)
		{
		}

		/// <summary>
		/// Record 1 is an Int; 105 and 106 are the FastenerGridOperationProp shear lug welds.
		/// Records 401 to 426 form the grid, followed by 419 to 421, the pin 436 and 437 to 450.
		/// There are thirty-one item selections (800 to 829 and 899) and thirty-one Choices (900 to
		/// 930). Records 10000 to 10020 carry the FastenerGridOperationProp names. Examples: 10000
		/// FastenerType, 10009 the foundation block's offsets as "left right top bottom" text,
		/// 10017 the lug offset as a point, 10020 the coordinate system as text.
		/// </summary>
		public LibCmdDefine CreateDefine() => new LibCmdDefine(new LibCmdParameters()
			.Int(1)
			.Object(105, new WeldDataCmdProp())
			.Object(106, new WeldDataCmdProp())
			.Object(401, new BoltAssemblyOpCmdProp())
			.Object(402, new AnchoringEditorData2())
			.Choice(403)
			.Object(404, new NumberGroups())
			.String(405)
			.Choice(406)
			.Choice(407)
			.Choice(408)
			.Object(409, new NumberGroups())
			.String(410)
			.Choice(411)
			.Choice(412)
			.Choice(414)
			.Object(415, new NumberGroups())
			.Object(416, new Integers())
			.Object(417, new NumberGroups())
			.Choice(418)
			.Double(419)
			.Choice(420)
			.Double(421)
			.Bool(422)
			.Choice(423)
			.Bool(424)
			.Object(425, new NumberGroups())
			.Object(426, new NumberGroups())
			.Object(436, new PinOpCmdProp())
			.Double(437)
			.Choice(438)
			.Choice(439)
			.Choice(440)
			.Double(441)
			.Double(442)
			.Object(443, new MatOpCmdProp())
			.Double(444)
			.Object(445, new MatOpCmdProp())
			.Choice(446)
			.Double(447)
			.Double(448)
			.Object(449, new DiameterOfMandrelCmdProp())
			.Object(450, new BoltAssemblyOpCmdProp())
			.Object(800, new SelectOpCmdWithFilterSwitchProp())
			.Object(801, new SelectOpCmdWithFilterSwitchProp())
			.Object(802, new SelectOpCmdWithFilterSwitchProp())
			.Object(803, new SelectOpCmdWithFilterSwitchProp())
			.Object(804, new SelectOpCmdWithFilterSwitchProp())
			.Object(805, new SelectOpCmdWithFilterSwitchProp())
			.Object(806, new SelectOpCmdWithFilterSwitchProp())
			.Object(807, new SelectOpCmdWithFilterSwitchProp())
			.Object(808, new SelectOpCmdWithFilterSwitchProp())
			.Object(809, new SelectOpCmdWithFilterSwitchProp())
			.Object(810, new SelectOpCmdWithFilterSwitchProp())
			.Object(811, new SelectOpCmdWithFilterSwitchProp())
			.Object(812, new SelectOpCmdWithFilterSwitchProp())
			.Object(813, new SelectOpCmdWithFilterSwitchProp())
			.Object(814, new SelectOpCmdWithFilterSwitchProp())
			.Object(815, new SelectOpCmdWithFilterSwitchProp())
			.Object(816, new SelectOpCmdWithFilterSwitchProp())
			.Object(817, new SelectOpCmdWithFilterSwitchProp())
			.Object(818, new SelectOpCmdWithFilterSwitchProp())
			.Object(819, new SelectOpCmdWithFilterSwitchProp())
			.Object(820, new SelectOpCmdWithFilterSwitchProp())
			.Object(821, new SelectOpCmdWithFilterSwitchProp())
			.Object(822, new SelectOpCmdWithFilterSwitchProp())
			.Object(823, new SelectOpCmdWithFilterSwitchProp())
			.Object(824, new SelectOpCmdWithFilterSwitchProp())
			.Object(825, new SelectOpCmdWithFilterSwitchProp())
			.Object(826, new SelectOpCmdWithFilterSwitchProp())
			.Object(827, new SelectOpCmdWithFilterSwitchProp())
			.Object(828, new SelectOpCmdWithFilterSwitchProp())
			.Object(829, new SelectOpCmdWithFilterSwitchProp())
			.Object(899, new SelectOpCmdWithFilterSwitchProp())
			.Choice(900)
			.Choice(901)
			.Choice(902)
			.Choice(903)
			.Choice(904)
			.Choice(905)
			.Choice(906)
			.Choice(907)
			.Choice(908)
			.Choice(909)
			.Choice(910)
			.Choice(911)
			.Choice(912)
			.Choice(913)
			.Choice(914)
			.Choice(915)
			.Choice(916)
			.Choice(917)
			.Choice(918)
			.Choice(919)
			.Choice(920)
			.Choice(921)
			.Choice(922)
			.Choice(923)
			.Choice(924)
			.Choice(925)
			.Choice(926)
			.Choice(927)
			.Choice(928)
			.Choice(929)
			.Choice(930)
			.Choice(10000)
			.Choice(10002)
			.Object(10003, new SelectOpCmdProp())
			.Choice(10004)
			.Object(10005, new PlateWithSideCmdProp())
			.Object(10007, new PlateWithSideCmdProp())
			.Object(10008, new MatOpCmdProp())
			.Object(10009, new OffsetCmdProp())
			.Double(10010)
			.Choice(10011)
			.Object(10013, new CssOpCmdProp())
			.Double(10014)
			.Choice(10015)
			.Double(10016)
			.Object(10017, new PointClass())
			.Double(10018)
			.Choice(10019)
			.String(10020)
			.Create());
	}

}
