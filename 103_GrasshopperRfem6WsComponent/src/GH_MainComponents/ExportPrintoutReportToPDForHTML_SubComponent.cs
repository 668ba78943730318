/*
 * Evaluation unit for the printout report export. It registers optional Read log and Ws Address
 * inputs in a collapsed Additional menu and keeps a default local endpoint. The message text and
 * level it records are reset and read by the owning component.
 */
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent.GH_MainComponents;

public class ExportPrintoutReportToPDForHTML_SubComponent : SubComponent
{
  private RfemModelClient RfemModel;
  private RfemApplicationClient RfemApplication;
  private bool readLog;

  public GH_RuntimeMessageLevel MessageLevel { get; set; }

  public override string name()
  {
    return "Export Printout report of model to Files";
  }

  public override string display_name()
  {
    return "Export Printout report of model to Files";
  }

  public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
  {
    var unit = new EvaluationUnit(name(), display_name(), "Export Printout report of model to Files", null);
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

    // Applied once both inputs exist, making each of them optional.
    unit.Inputs.ForEach(i => i.Parameter.Optional = true);

    GH_ExtendableMenu extendableMenuAdditional = new GH_ExtendableMenu(0, "Additional")
    {
      Name = "Additional",
    };
    // Starts collapsed so only the owning component's main inputs show by default.
    extendableMenuAdditional.Collapse();
    // Moves every input of this unit into the Additional menu.
    unit.Inputs.ToList().ForEach(i => extendableMenuAdditional.RegisterInputPlug(i));

    unit.AddMenu(extendableMenuAdditional);
  }
  /// <summary>
  /// Default endpoint, port 8081 on the local machine.
  /// </summary>
  EndpointAddress Address { get; set; } = new EndpointAddress("http://localhost:8081");

  public string ComponentMessage { get; set; } = String.Empty;

  /// <summary>
  /// Keeps the message and level on the properties rather than reporting them directly, so the
  /// owning component decides whether to raise them.
  /// </summary>
  private void AddRuntimeMessage(
          GH_RuntimeMessageLevel level,
          string message)
  {
    ComponentMessage = message;
    MessageLevel = level;
  }
}
