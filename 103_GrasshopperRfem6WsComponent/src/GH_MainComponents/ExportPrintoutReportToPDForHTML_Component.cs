/*
 * Grasshopper component that exports a printout report of an RFEM 6 model to PDF or HTML files. It
 * declares the Run, Model Name, report id, export folder and export type inputs, plus Log and
 * success outputs. It registers an ExportPrintoutReportToPDForHTML_SubComponent as its evaluation
 * unit. Each solve is gated on Run, resets the sub-component's message state, hands over the data
 * access and raises any returned error text as a runtime message.
 */
using System.Windows.Forms;

namespace GrasshopperRfem6WsComponent.GH_MainComponents;

public class ExportPrintoutReportToPDForHTML_Component : GH_SwitcherComponent
{
  /// <summary>
  /// Populated in RegisterEvaluationUnits; index 0 is assumed to be the export sub-component by
  /// DefaultEvaluationUnit and SolveInstance.
  /// </summary>
  private List<SubComponent> SubComponents = new List<SubComponent>();

  public ExportPrintoutReportToPDForHTML_Component()
  : base("Export Printout report to Files", "Export Report", "Component export printout report to pdf or html", "Zennefen", "RFEM 6 main")
  {

  }

  public override string UnitMenuName { get { return "Type of Component"; } }
  protected override string DefaultEvaluationUnit { get { return SubComponents[0].name(); } }

  protected override void RegisterInputParams(GH_InputParamManager pManager)
  {
    pManager.AddBooleanParameter("Run", "Run", "Use \"Button\" or \"Boolean Toggle\" to start the Export", GH_ParamAccess.item);
    pManager.AddTextParameter("Model Name", "Name of model", "Enter name of model where you want to make export, if empty actual model is used", GH_ParamAccess.item);
    pManager[1].Optional = true;
    // Index 2 is the report id, an integer; optional, so it may be left unconnected.
    pManager.AddIntegerParameter("Printout report id", "Id of printout report", "Name of printout report, if empty first is used", GH_ParamAccess.item);
    pManager[2].Optional = true;
    // Path to Export Folder is the one input not marked optional, so Grasshopper reports it as
    // missing and skips the solve when it has no data.
    pManager.AddTextParameter("Path to Export Folder", "Path to Folder", "Path to folder where export is being made", GH_ParamAccess.item);

    // Index 4 defaults to "PDF"; the description names HTML as the other format.
    pManager.AddTextParameter("Type Of Export", "Type Of Export", "Type of Export - HTML - printout report is exported to HTML format, PDF - printout report is exported to PDF  - default", GH_ParamAccess.item, "PDF");
    pManager[4].Optional = true;
  }

  protected override void RegisterOutputParams(GH_OutputParamManager pManager)
  {
    pManager.AddTextParameter("Log", "Log", "export log", GH_ParamAccess.item);
    pManager.AddBooleanParameter("Successful Export", "Successful Export", "Information if export was successful", GH_ParamAccess.item);
  }

  protected override void OnComponentLoaded()
  {
    base.OnComponentLoaded();
    foreach(var c in SubComponents)
      c.OnComponentLoaded();
  }

  protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
  {
    SubComponents.Add(new ExportPrintoutReportToPDForHTML_SubComponent());
    foreach(var c in SubComponents)
      c.registerEvaluationUnits(unitManager);
  }

  protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
  {
    bool run = false;
    // A missing Run value makes GetData return false, so the component aborts unless Run is
    // connected and true.
    if(!(DA.GetData("Run", ref run) && run))
    {
      DA.AbortComponentSolution();
      return;
    }

    ExportPrintoutReportToPDForHTML_SubComponent ExportPrintout = SubComponents[0] as ExportPrintoutReportToPDForHTML_SubComponent;
    // Cleared on every run so text and level from a previous export do not linger on the
    // sub-component.
    ExportPrintout.ComponentMessage = string.Empty;
    ExportPrintout.MessageLevel = GH_RuntimeMessageLevel.Blank;

    ExportPrintout.SolveInstance(DA, out var Err, out var RuntimeMessageLevel);
    // An empty string means no error; anything else is raised at the level passed back.
    if(Err != string.Empty)
    {
      AddRuntimeMessage(RuntimeMessageLevel, Err);
    }
  }

  /// <summary>
  /// Puts the component in the third exposure group of its panel.
  /// </summary>
  public override GH_Exposure Exposure => GH_Exposure.tertiary;

  protected override Bitmap Icon => Properties.Resources.printout_report;

  /// <summary>
  /// Fixed identifier Grasshopper saves with each definition; changing it breaks existing files
  /// that use this component.
  /// </summary>
  public override Guid ComponentGuid => new Guid("41FF33A1-D932-4319-AE85-B1127BA07DB8");
}
