/*
 * Evaluation unit that extracts RFEM Goo objects from one RFEM Data package input. It exposes a
 * list output for each object name and groups the outputs into Basic, Loads and Imperfections
 * menus.
 */
namespace GrasshopperRfem6WsComponent.GH_MainComponents;

internal class OldSubComponent_GooCache : SubComponent
{
  public override string name()
  {
    return "Extract";
  }

  public override string display_name()
  {
    return "Extract";
  }

  public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
  {
    EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract RFEM Goo objects from RFEM Data package", null);
    unitManager.RegisterUnit(unit);

    SetInput(unit);
    SetOutput(unit);
  }

  public override void OnComponentLoaded()
  { }

  protected void SetInput(EvaluationUnit unit)
  {
    unit.RegisterInputParam(new Param_GenericObject(), "RFEM Data", "RFEM Data", "Package of RFEM Goo objects", GH_ParamAccess.item);

  }

  protected void SetOutput(EvaluationUnit unit)
  {
    // Each output takes the object name as name, nickname and description and returns a list.
    UtilitiesHelper.ObjectsPluralNames.ToList()
      .ForEach(name => unit.RegisterOutputParam(new Param_GenericObject(), name, name, name, GH_ParamAccess.list));

    // Output indices 0 to 30 go to Basic, 31 to 42 to Loads and 43 to 47 to Imperfections, so
    // these bounds must follow the order of ObjectsPluralNames.
    UtilitiesHelper.SetExtendableMenu(unit, 0, "Basic", 0, 30, false, false);
    UtilitiesHelper.SetExtendableMenu(unit, 1, "Loads", 31, 42, false, true);
    UtilitiesHelper.SetExtendableMenu(unit, 2, "Imperfections", 43, 47, false, true);
  }
}
