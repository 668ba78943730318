/*
 * Grasshopper component that closes an RFEM 6 model. It declares the Run, Model Name and Save
 * During Close inputs and the Log and success outputs. It registers a
 * CloseModelByName_SubComponent as its evaluation unit. On each solve where Run is true, it passes
 * the data access to that sub-component and shows any error text that comes back as a runtime
 * message.
 */
namespace GrasshopperRfem6WsComponent.GH_MainComponents;

public class CloseModelByName_Component : GH_SwitcherComponent
{
  /// <summary>
  /// Filled by RegisterEvaluationUnits; DefaultEvaluationUnit and SolveInstance read index 0, so
  /// registration has to run before either is used.
  /// </summary>
  private List<SubComponent> SubComponents = new List<SubComponent>();

  public CloseModelByName_Component()
  : base("Close selected model", "Close Model", "Component closes selected model in application", "Zennefen", "RFEM 6 main")
  {

  }

  public override string UnitMenuName { get { return "Type of Component"; } }
  protected override string DefaultEvaluationUnit { get { return SubComponents[0].name(); } }

  protected override void RegisterInputParams(GH_InputParamManager pManager)
  {
    pManager.AddBooleanParameter("Run", "Run", "Use \"Button\" or \"Boolean Toggle\" to start the Export", GH_ParamAccess.item);
    pManager.AddTextParameter("Model Name", "Name of model", "Enter name of model where you want to close, if empty actual model is used", GH_ParamAccess.item);
    // Index 1 is Model Name; optional, so the input may stay empty to target the active model.
    pManager[1].Optional = true;

    // Index 2 gets the default false, so an unconnected Save During Close reads as false.
    pManager.AddBooleanParameter("Save During Close", "Save during close", "Information if model is save during closing operation. Default is false", GH_ParamAccess.item, false);
    pManager[2].Optional = true;
  }

  protected override void RegisterOutputParams(GH_OutputParamManager pManager)
  {
    pManager.AddTextParameter("Log", "Log", "Closing log", GH_ParamAccess.item);
    pManager.AddBooleanParameter("Successfully Closed Model", "Successfully Closed Model", "Information if closing of model was successful", GH_ParamAccess.item);
  }

  protected override void OnComponentLoaded()
  {
    base.OnComponentLoaded();
    // Forwards the load notification after the base class has handled it.
    foreach(var c in SubComponents)
      c.OnComponentLoaded();
  }
  protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
  {
    SubComponents.Add(new CloseModelByName_SubComponent());
    foreach(var c in SubComponents)
      c.registerEvaluationUnits(unitManager);
  }

  protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
  {
    bool run = false;
    // GetData returns false when Run has no value, so an unconnected Run, a false toggle or a
    // released button all abort the solution before the sub-component is called.
    if(!(DA.GetData("Run", ref run) && run))
    {
      DA.AbortComponentSolution();
      return;
    }

    CloseModelByName_SubComponent CloseModel = SubComponents[0] as CloseModelByName_SubComponent;
    // Reset before each solve so a message left from an earlier run does not stay on the
    // sub-component.
    CloseModel.ComponentMessage = string.Empty;
    CloseModel.MessageLevel = GH_RuntimeMessageLevel.Blank;

    CloseModel.SolveInstance(DA, out var Err, out var RuntimeMessageLevel);
    // Only non-empty error text is raised, at the level the sub-component returned with it.
    if(Err != string.Empty)
    {
      AddRuntimeMessage(RuntimeMessageLevel, Err);
    }
  }
  public override GH_Exposure Exposure => GH_Exposure.tertiary;

  protected override Bitmap Icon => Properties.Resources.close;

  /// <summary>
  /// Grasshopper stores this GUID in saved definitions to find the component again, so it must stay
  /// unchanged.
  /// </summary>
  public override Guid ComponentGuid => new Guid("E39A0D93-553E-4A31-86C1-7E6AF7343B8B");
}
