/*
 * Replaces an old switcher component on the canvas with a new instance of another component type,
 * keeping its nickname, position and wiring. The new object is created on the active canvas, moved
 * to the old pivot and set to the evaluation unit of the same name. Sources and recipients are
 * then moved, matched by parameter name: first the unit's own parameters, then the component's
 * other ones, with inputs before outputs. The old component is emptied and removed from the
 * document last.
 */
using Grasshopper;
using Grasshopper.Kernel;
using GrasshopperRfem6WsComponent.GH_MainComponents;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Linq;

namespace GrasshopperRfem6WsComponent.GH_Components.Upgrade
{
    public static class UpgradeHelper
    {
        /// <summary>
        /// Both target and the object created from UpgradeTo must be GH_SwitcherComponent, because
        /// the casts below throw InvalidCastException otherwise.
        /// </summary>
        public static IGH_DocumentObject Upgrade(IGH_DocumentObject target, Guid UpgradeTo, GH_Document document)
        {

            IGH_DocumentObject UpgradedComponent = null;

            // Instantiate the new upgraded component.
            Instances.ActiveCanvas.InstantiateNewObject(UpgradeTo, System.Drawing.PointF.Empty, false);
            // Takes the object just created to be the last one in document, so document must be
            // the active canvas's document.
            UpgradedComponent = document.Objects.Last();

            IGH_Component oldComponent = (IGH_Component)target;

            // Keep GUI settings
            UpgradedComponent.NickName = oldComponent.NickName;
            // The nickname "Section" becomes "Cross Section", matching the parameter renames
            // handled below.
            if (oldComponent.NickName == "Section")
            {
                UpgradedComponent.NickName = "Cross Section";
            }

            // keep pivot of old and new component
            UpgradedComponent.Attributes.Pivot = oldComponent.Attributes.Pivot;
            UpgradedComponent.Attributes.ExpireLayout();
            UpgradedComponent.Attributes.PerformLayout();

            IGH_Component newComponent = (IGH_Component)UpgradedComponent;

            // An active "Extract" unit is switched on in the new component; no other unit is
            // switched here.
            if (target is GH_SwitcherComponent && newComponent is GH_SwitcherComponent && ((GH_SwitcherComponent)oldComponent).ActiveUnit.Name == "Extract")
            {
                ((GH_SwitcherComponent)newComponent).SwitchUnit("Extract", false, false);
            }

            GH_SwitcherComponent newSwitcher = (GH_SwitcherComponent)UpgradedComponent;
            var oldSwitcher = (GH_SwitcherComponent)oldComponent;

            var oldEvalUint = oldSwitcher.ActiveUnit;
            // If no unit of the new component has the same name, no wiring moves, yet the old
            // component is still cleared and removed below.
            var newEvalUnit = newSwitcher.EvalUnits.FirstOrDefault(e => e.Name == oldEvalUint.Name);
            if (newEvalUnit != null)
            {
                // move Input values
                var oldInputsOnlyParam = oldEvalUint.Inputs.Where(e => e.Parameter != null).Select(e => e.Parameter);
                foreach (var newExtend in newEvalUnit.Inputs.Where(e => e.Parameter != null))
                {
                    // Exact name, first match wins: an old unit input "Line" with two wires hands
                    // both to the new "Line" and is then left with none.
                    var oldParam = oldInputsOnlyParam.FirstOrDefault(p => p.Name == newExtend.Parameter.Name);
                    if (oldParam != null)
                    {
                        foreach (var source in oldParam.Sources)
                        {
                            newExtend.Parameter.AddSource(source);
                        }
                        oldParam.RemoveAllSources();
                    }
                }

                // Main inputs are Params.Input minus the old unit's parameters.
                var oldInputsAndNewUnit = oldSwitcher.Params.Input.Where(i => !oldInputsOnlyParam.Contains(i));
                // move other inputs
                var newUnitInputsOnlyParams = newEvalUnit.Inputs.Where(e => e.Parameter != null).Select(e => e.Parameter);
                foreach (var newParam in newSwitcher.Params.Input.Where(i => !newUnitInputsOnlyParams.Contains(i)))
                {
                    var oldParam = oldInputsAndNewUnit.FirstOrDefault(p => p.Name == newParam.Name);
                    if (oldParam == null)
                    {
                        // Rename fallback: a new "Cross Section" takes the sources of an old
                        // "Section"; for any other new name this predicate is always false.
                        oldParam = oldInputsAndNewUnit.FirstOrDefault(p => p.Name == "Section" && newParam.Name == "Cross Section");
                    }

                    if (oldParam != null)
                    {
                        foreach (var source in oldParam.Sources)
                        {
                            newParam.AddSource(source);
                        }
                        oldParam.RemoveAllSources();
                    }
                }

                var oldOutputsOnlyParam = oldEvalUint.Outputs.Where(e => e.Parameter != null).Select(e => e.Parameter);
                // move outputs
                var newOutputsOnlyParams = newEvalUnit.Outputs.Where(e => e.Parameter != null);
                foreach (var newOutputExt in newOutputsOnlyParams)
                {
                    var oldOutput = oldOutputsOnlyParam.FirstOrDefault(p => p.Name == newOutputExt.Parameter.Name);
                    if (oldOutput == null)
                    {
                        oldOutput = oldOutputsOnlyParam.FirstOrDefault(p => p.Name == "Section" && newOutputExt.Parameter.Name == "Cross Section");
                    }
                    if (oldOutput == null)
                    {
                        oldOutput = oldOutputsOnlyParam.FirstOrDefault(p => p.Name == "Sections" && newOutputExt.Parameter.Name == "Cross Sections");
                    }

                    if (oldOutput != null)
                    {
                        // ToList snapshots the list because RemoveSource changes the old output's
                        // recipients inside the loop; each downstream parameter then reads from
                        // the new output instead.
                        foreach (var recipient in oldOutput.Recipients.ToList())
                        {
                            recipient.RemoveSource(oldOutput);
                            recipient.AddSource(newOutputExt.Parameter);
                        }
                    }
                }

                var oldOutputsAndNewUnit = oldSwitcher.Params.Output.Where(p => !oldOutputsOnlyParam.Contains(p));
                var newUnitOutputsOnlyParams = newOutputsOnlyParams.Select(e => e.Parameter);
                // Main outputs match by exact name only, without the rename fallbacks used for
                // unit outputs.
                foreach (var newMainOutput in newSwitcher.Params.Output.Where(i => !newUnitOutputsOnlyParams.Contains(i)))
                {
                    var oldMainOutput = oldOutputsAndNewUnit.FirstOrDefault(p => p.Name == newMainOutput.Name);

                    if (oldMainOutput != null)
                    {
                        foreach (var recipient in oldMainOutput.Recipients.ToList())
                        {
                            recipient.RemoveSource(oldMainOutput);
                            recipient.AddSource(newMainOutput);
                        }
                    }
                }
            }

            // Wires not moved above are dropped together with the old component.
            oldEvalUint.Inputs.Clear();
            oldEvalUint.Outputs.Clear();

            oldSwitcher.Params.Clear();

            document.DestroyAttributeCache();
            document.RemoveObject(oldComponent, false);

            ((IGH_DocumentObject)newComponent).Attributes.ExpireLayout();
            ((IGH_DocumentObject)newComponent).Attributes.PerformLayout();
            return UpgradedComponent;
        }
    }
}
