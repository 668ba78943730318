/*
 * Defines the "Extract" mode of the member hinge component, the reverse direction of Assemble. One
 * evaluation unit takes a single generic Member Hinge input and exposes 25 hinge fields as
 * separate outputs. These outputs use the same names, nicknames and order as the Assemble unit's
 * inputs. registerEvaluationUnits creates and registers the unit, then declares the input and
 * outputs. PerformAutomaticRead copies each property of a Goo_Member_Hinge to the output
 * registered under the matching name.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// A sub-mode of the member hinge component through SubComponent. Its output list mirrors the
    /// Assemble unit's input list name for name and in the same order.
    /// </summary>
    public class SubComponent_MemberHinge_Extract : SubComponent
    {
        #region Methods

        /// <summary>
        /// The internal unit name passed to the EvaluationUnit in registerEvaluationUnits;
        /// display_name gives the label.
        /// </summary>
        public override string name()
        {
            return "Extract";
        }

        public override string display_name()
        {
            return "Extract";
        }

        /// <summary>
        /// Creates the Extract unit, registers it with the manager, then declares its parameters.
        /// The output names set here are the keys PerformAutomaticRead writes to.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // Create unit.
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Member Hinge.", null);

            // Register unit at Unit Manager Instance.
            unitManager.RegisterUnit(unit);

            // Set inputs.
            SetInput(unit);

            // Set outputs.
            SetOutput(unit);
        }

        /// <summary>
        /// No load-time work is needed; the unit is fully described in registerEvaluationUnits.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// The only input is a generic object. Unlike the Assemble unit's inputs, it is not marked
        /// optional here.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            // Input Method usage: Evaluation Unit, Input Type, Name, Nickname, Description, Required Parameter Access.

            // Member Hinge input.
            unit.RegisterInputParam(new Param_GenericObject(), "Member Hinge", "Member Hinge", "RFEM Member Hinge", GH_ParamAccess.item);
        }

        /// <summary>
        /// Declares 25 outputs in the same order as the Assemble unit's inputs. No enum lists or
        /// extendable menus are attached, so every output is shown as a plain parameter of its
        /// registered type.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            // Output Method usage: Output Type, Name, Nickname, Description, Access.

            // Member Hinge outputs.
            unit.RegisterOutputParam(new Param_Integer(), "Hinge No.", "No", "Optional index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Coordinate System No.", "CS No.", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring X", "u-X", "u-X [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring Y", "u-Y", "u-Y [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring Z", "u-Z", "u-Z [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Rotational Restraint X", "φ-X", "φ-X [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Rotational Restraint Y", "φ-Y", "φ-Y [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Rotational Restraint Z", "φ-Z", "φ-Z [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "Scissor Hinge", "Scissor", "Optional input for definition of scissor hinges (Boolean Toggle) - Use only in combination with global coordinate systems", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "Scissor Hinge X", "S_u-X", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "Scissor Hinge Y", "S_u-Y", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "Scissor Hinge Z", "S_u-Z", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "Scissor Hinge about X", "S_φ-X", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "Scissor Hinge about Y", "S_φ-Y", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "Scissor Hinge about Z", "S_φ-Z", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            // The nonlinearity outputs are integer parameters, while PerformAutomaticRead hands
            // them the hinge object's enum-typed properties.
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity x", "Nonlin x", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity y", "Nonlin y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity z", "Nonlin z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity φ-x", "Nonlin φ-x", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity φ-y", "Nonlin φ-y", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity φ-z", "Nonlin φ-z", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Friction coefficient X", "µx", "Optional input for nonlinearity friction for u-X", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Friction coefficient Y", "µy", "Optional input for nonlinearity friction for u-Y", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Friction coefficient Z", "µz", "Optional input for nonlinearity friction for u-Z", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
        }

        /// <summary>
        /// Copies each hinge property to the output with the matching registered name, in
        /// registration order. The ...Specified flags are not consulted. For an object filled by
        /// Assemble's PerformAutomaticRead, a field never supplied there comes out as the stored
        /// default, such as 0 for u-X or false for Scissor Hinge, and looks the same as an explicit
        /// value.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Hinge gooObject)
        {
            // Each SetData targets an output by name, so these strings must match the
            // registrations in SetOutput exactly, φ characters included.
            DA.SetData("Hinge No.", gooObject.no);
            DA.SetData("Coordinate System No.", gooObject.coordinate_system);
            DA.SetData("Translational Spring X", gooObject.axial_release_n);
            DA.SetData("Translational Spring Y", gooObject.axial_release_vy);
            DA.SetData("Translational Spring Z", gooObject.axial_release_vz);
            DA.SetData("Rotational Restraint X", gooObject.moment_release_mt);
            DA.SetData("Rotational Restraint Y", gooObject.moment_release_my);
            DA.SetData("Rotational Restraint Z", gooObject.moment_release_mz);
            DA.SetData("Scissor Hinge", gooObject.scissor_type_of_hinge_enabled);
            DA.SetData("Scissor Hinge X", gooObject.scissor_type_of_hinge_direction_along_x);
            DA.SetData("Scissor Hinge Y", gooObject.scissor_type_of_hinge_direction_along_y);
            DA.SetData("Scissor Hinge Z", gooObject.scissor_type_of_hinge_direction_along_z);
            DA.SetData("Scissor Hinge about X", gooObject.scissor_type_of_hinge_direction_around_x);
            DA.SetData("Scissor Hinge about Y", gooObject.scissor_type_of_hinge_direction_around_y);
            DA.SetData("Scissor Hinge about Z", gooObject.scissor_type_of_hinge_direction_around_z);
            // These properties are enum-typed, because Assemble casts integers into them, and they
            // are passed here to integer outputs.
            DA.SetData("Nonlinearity x", gooObject.axial_release_n_nonlinearity);
            DA.SetData("Nonlinearity y", gooObject.axial_release_vy_nonlinearity);
            DA.SetData("Nonlinearity z", gooObject.axial_release_vz_nonlinearity);
            DA.SetData("Nonlinearity φ-x", gooObject.moment_release_mt_nonlinearity);
            DA.SetData("Nonlinearity φ-y", gooObject.moment_release_my_nonlinearity);
            DA.SetData("Nonlinearity φ-z", gooObject.moment_release_mz_nonlinearity);
            DA.SetData("Friction coefficient X", gooObject.friction_coefficient_x);
            DA.SetData("Friction coefficient Y", gooObject.friction_coefficient_y);
            DA.SetData("Friction coefficient Z", gooObject.friction_coefficient_z);
            // Comment is the last output, matching the last input of the Assemble unit.
            DA.SetData("Comment", gooObject.comment);
        }

        #endregion
    }
}
