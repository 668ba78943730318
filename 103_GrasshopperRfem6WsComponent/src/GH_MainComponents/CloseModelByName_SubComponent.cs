
/*
 * Evaluation unit behind the Close Model component. It adds optional Read log and Ws Address
 * inputs, grouped in a collapsed Additional menu, and keeps a default service endpoint. It also
 * holds the last message and level for the owning component to reset and read.
 */
namespace GrasshopperRfem6WsComponent.GH_MainComponents;

public class CloseModelByName_SubComponent : SubComponent
{
  private RfemApplicationClient RfemApplication;
  private RfemModelClient RfemModel;

  private bool readLog;

  public GH_RuntimeMessageLevel MessageLevel { get; set; }

  public override string name()
  {
    return "Closes selected model";
  }

  public override string display_name()
  {
    return "Closes selected model";
  }

  public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
  {
    var unit = new EvaluationUnit(name(), display_name(), "Closes selected model", null);
    unitManager.RegisterUnit(unit);
    SetInput(unit);
  }

  public override void OnComponentLoaded()
  { }

  protected void SetInput(EvaluationUnit unit)
  {
    unit.RegisterInputParam(new Param_Boolean(), "Read log", "Read log", "if read transfer log", GH_ParamAccess.item);
    unit.RegisterInputParam(new Param_String(), "Ws Address", "Ws Address", "Enter the Web Service address otherwise default is used", GH_ParamAccess.item);
    // Inputs[0] here is "Read log", a boolean, so it takes no enum list.
    unit.Inputs[0].EnumInput = null;

    // Runs after both inputs are registered so neither extra input has to be connected.
    unit.Inputs.ForEach(i => i.Parameter.Optional = true);

    GH_ExtendableMenu extendableMenuAdditional = new GH_ExtendableMenu(0, "Additional")
    {
      Name = "Additional",
    };
    extendableMenuAdditional.Collapse();
    // Places every input of this unit, here Read log and Ws Address, in the collapsed menu.
    unit.Inputs.ToList().ForEach(i => extendableMenuAdditional.RegisterInputPlug(i));

    unit.AddMenu(extendableMenuAdditional);
  }
  /// <summary>
  /// Default web service endpoint on port 8081 of the local machine.
  /// </summary>
  EndpointAddress Address { get; set; } = new EndpointAddress("http://localhost:8081");

  public string ComponentMessage { get; set; } = String.Empty;

  /// <summary>
  /// Stores the message and level on the public properties instead of raising them; the owning
  /// component clears both before each solve.
  /// </summary>
  private void AddRuntimeMessage(
          GH_RuntimeMessageLevel level,
          string message)
  {
    ComponentMessage = message;
    MessageLevel = level;
  }
}
