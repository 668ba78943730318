/*
 * Evaluation unit for importing objects from RFEM 6. It registers one boolean toggle for each
 * basic object name plus Load Objects, and splits them into two collapsed selection menus. After
 * those come the Units, Flip Z Axis, Ws Address, Filters, Model Name, Read log and Timeout inputs
 * in a third menu, with Units given a UnitSystem enum list. A fixed rotation transform for
 * flipping the Z axis is also defined here.
 */
using GrasshopperRfem6WsComponent.GH_RfemFilter;

namespace GrasshopperRfem6WsComponent.GH_MainComponents;

public class OldRfemWs_Import_SubComponent : SubComponent
{
  private RfemModelClient RfemModel;
  private RfemApplicationClient? RfemApplication;
  /// <summary>
  /// Starts false, so no flip applies until it is set.
  /// </summary>
  private bool useFlipZAxis = false;

  public override string name()
  {
    return "Import";
  }

  public override string display_name()
  {
    return "Import";
  }

  public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
  {
    var unit = new EvaluationUnit(name(), display_name(), "Import from RFEM 6", null);
    unitManager.RegisterUnit(unit);
    SetInput(unit);
  }

  public override void OnComponentLoaded()
  { }

  EndpointAddress Address { get; set; } = new EndpointAddress("http://localhost:8081");

  protected void SetInput(EvaluationUnit unit)
  {
    // Registers one boolean toggle per name, using the name as name, nickname and description.
    UtilitiesHelper.ObjectsPluralNamesBasic.ToList()
      .ForEach(name => unit.RegisterInputParam(new Param_Boolean(), name, name, name, GH_ParamAccess.item));

    unit.RegisterInputParam(new Param_Boolean(), "Load Objects", "Load Objects", "Load Objects", GH_ParamAccess.item);

    // Groups inputs with indices 0 to 9 into the basic selection menu and 10 to 31 into the
    // additional selection menu.
    UtilitiesHelper.SetExtendableMenu(unit, 0, "Selection - Basic", 0, 9, true, true);
    UtilitiesHelper.SetExtendableMenu(unit, 1, "Selection - Additional", 10, 31, true, true);

    // Registered after the selection menus are built, so it starts the range that Skip(32) picks
    // up below.
    unit.RegisterInputParam(new Param_Integer(), "Units", "Units", "Select units (Value List)", GH_ParamAccess.item);

    unit.RegisterInputParam(new Param_Boolean(), "Flip Z Axis", "Flip Z Axis", "Option to flip the Z Axis", GH_ParamAccess.item);
    // Gets a default of "localhost:8081" on the input, without the scheme that the Address
    // property uses.
    unit.RegisterInputParam(new Param_String(), "Ws Address", "Ws Address", "Enter the Web Service address otherwise default is used", GH_ParamAccess.item, new GH_String("localhost:8081"));
    unit.RegisterInputParam(new Param_GenericObject(), "Filters", "Filters", "Optionally set RFEM filters, to restrict reading", GH_ParamAccess.list);
    unit.RegisterInputParam(new Param_String(), "Model Name", "Name of model in RFEM", "Name of model in RFEM, if Model Name is empty then actual model is used", GH_ParamAccess.item);
    unit.RegisterInputParam(new Param_Boolean(), "Read log", "Read log", "if read transfer log", GH_ParamAccess.item);
    unit.RegisterInputParam(new Param_Integer(), "Timeout", "Timeout", "Connection timeout in minutes", GH_ParamAccess.item);

    var extendableMenuAdditional = new GH_ExtendableMenu(2, "additional")
    {
      Name = "Additional"
    };

    // Assumes exactly 32 inputs come before Units, namely the object toggles plus Load Objects, so
    // Units is first here; a change in that count moves the enum list to another input.
    var inputsAdditionals = unit.Inputs.Skip(32).ToList();

    inputsAdditionals.First().EnumInput = UtilitiesHelper.GetEnumValues(typeof(UnitSystem));

    inputsAdditionals.ForEach(i => extendableMenuAdditional.RegisterInputPlug(i));
    unit.AddMenu(extendableMenuAdditional);

    // Runs last so every input, including those in the menus, is optional.
    unit.Inputs.ForEach(i => i.Parameter.Optional = true);
  }

  /// <summary>
  /// Z, Y, Z rotations of π/2, π and 3π/2 combine to a half turn about the X axis, so (1, 2, 3)
  /// maps to (1, -2, -3): Z is flipped and Y is negated to keep the axes right-handed.
  /// </summary>
  private static readonly Transform transformFlipZAxis = Transform.RotationZYZ(Math.PI / 2.0, Math.PI, 1.5 * Math.PI);
}
