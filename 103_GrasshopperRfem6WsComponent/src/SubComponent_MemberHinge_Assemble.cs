/*
 * Defines the "Assemble" mode of the member hinge component. It declares one evaluation unit with
 * 25 optional inputs and a single generic Member Hinge output. The inputs are a number, a
 * coordinate system, six spring or restraint values, seven scissor toggles, six nonlinearity
 * selectors, three friction coefficients and a comment. registerEvaluationUnits creates and
 * registers the unit, then SetInput and SetOutput fill it. PerformAutomaticRead is the data side:
 * for a Goo_Member_Hinge it reads each input by its display name, records in the matching
 * ...Specified flag whether a value arrived, and copies the values across. SetInput and
 * PerformAutomaticRead share the input names as plain strings, and several steps address inputs by
 * position, so both the spelling and the order of registrations matter.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// A sub-mode plugged into a larger component through the SubComponent base. Its identity comes
    /// from name and display_name, and its parameters exist only once registerEvaluationUnits has
    /// run.
    /// </summary>
    public class SubComponent_MemberHinge_Assemble : SubComponent
    {
        #region Methods

        /// <summary>
        /// Passed as the internal unit name when registerEvaluationUnits builds the EvaluationUnit;
        /// display_name supplies the label separately.
        /// </summary>
        public override string name()
        {
            return "Assemble";
        }

        public override string display_name()
        {
            return "Assemble";
        }

        /// <summary>
        /// Sets up the Assemble unit. The parameter layout built here is what PerformAutomaticRead
        /// later reads by name.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // Create unit.
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Member Hinge.", null);

            // Register unit at Unit Manager Instance.
            unitManager.RegisterUnit(unit);

            // Set inputs.
            SetInput(unit);

            // Set outputs.
            SetOutput(unit);
        }

        /// <summary>
        /// No load-time work is needed, because every parameter is declared in
        /// registerEvaluationUnits.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// Registers the 25 inputs in a fixed order. Positions matter because the enum lists and
        /// menu ranges below refer to inputs by index: 0 is Hinge No., 8 is Scissor Hinge, 15 is
        /// Nonlinearity x and 24 is Comment.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            // Input Method usage: Evaluation Unit, Input Type, Name, Nickname, Description, Required Parameter Access.

            // Member Hinge inputs.
            unit.RegisterInputParam(new Param_Integer(), "Hinge No.", "No", "Optional index number", GH_ParamAccess.item);
            // The coordinate system is taken as text so that either the word Local or a number can
            // be given; PerformAutomaticRead stores the string unchanged.
            unit.RegisterInputParam(new Param_String(), "Coordinate System No.", "CS No.", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)", GH_ParamAccess.item);
            // The six spring and restraint values map, in order, to axial_release_n,
            // axial_release_vy, axial_release_vz, moment_release_mt, moment_release_my and
            // moment_release_mz in PerformAutomaticRead. Their descriptions give 0 as free and
            // infinity as rigid.
            unit.RegisterInputParam(new Param_Number(), "Translational Spring X", "u-X", "u-X [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Translational Spring Y", "u-Y", "u-Y [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Translational Spring Z", "u-Z", "u-Z [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint X", "φ-X", "φ-X [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint Y", "φ-Y", "φ-Y [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint Z", "φ-Z", "φ-Z [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            // Scissor Hinge (index 8) is the master toggle. It and the six directional toggles
            // after it (indices 9 to 14) form the first extendable menu's range.
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge", "Scissor", "Optional input for definition of scissor hinges (Boolean Toggle) - Use only in combination with global coordinate systems", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge X", "S_u-X", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge Y", "S_u-Y", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge Z", "S_u-Z", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge about X", "S_φ-X", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge about Y", "S_φ-Y", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge about Z", "S_φ-Z", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            // The six nonlinearity inputs (indices 15 to 20) are plain integers. The enum value
            // lists attached below give them named choices, and PerformAutomaticRead casts each
            // integer directly to the matching enum type.
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity x", "Nonlin x", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity y", "Nonlin y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity z", "Nonlin z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity φ-x", "Nonlin φ-x", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity φ-y", "Nonlin φ-y", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity φ-z", "Nonlin φ-z", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", GH_ParamAccess.item);
            // The friction coefficients (indices 21 to 23) fill friction_coefficient_x, _y and _z,
            // and sit in the "More" menu together with the nonlinearity inputs.
            unit.RegisterInputParam(new Param_Number(), "Friction coefficient X", "µx", "Optional input for nonlinearity friction for u-X", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Friction coefficient Y", "µy", "Optional input for nonlinearity friction for u-Y", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Friction coefficient Z", "µz", "Optional input for nonlinearity friction for u-Z", GH_ParamAccess.item);
            // Comment is registered last, at index 24, which is the upper number of the "More"
            // menu range.
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);

            // EnumInput.
            unit.Inputs[15].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_hinge_axial_release_n_nonlinearity));
            unit.Inputs[16].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_hinge_axial_release_vy_nonlinearity));
            unit.Inputs[17].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_hinge_axial_release_vz_nonlinearity));
            unit.Inputs[18].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_hinge_moment_release_mt_nonlinearity));
            unit.Inputs[19].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_hinge_moment_release_my_nonlinearity));
            unit.Inputs[20].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_hinge_moment_release_mz_nonlinearity));

            // Runs after every input is registered, so all 25 become optional. An unconnected
            // input then makes GetData return false in PerformAutomaticRead rather than stopping
            // the component.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            // Create a menu with different layouts - optionally.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "Scissor Hinge", 8, 14, true, true);
            UtilitiesHelper.SetExtendableMenu(unit, 1, "More", 15, 24, true, true);
        }

        /// <summary>
        /// The only output is a generic object named Member Hinge, the counterpart of the Extract
        /// unit's single input.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            // Output Method usage: Output Type, Name, Nickname, Description, Access.

            // Member Hinge output.
            unit.RegisterOutputParam(new Param_GenericObject(), "Member Hinge", "Member Hinge", "RFEM Member Hinge", GH_ParamAccess.item);
        }

        /// <summary>
        /// Fills gooObject from the current solve's inputs in two passes. First each input is read
        /// by display name into a local that starts at its default, and GetData's result is stored
        /// in the matching ...Specified flag. Then every local is assigned to the object, whether
        /// or not data arrived. Example: with only u-X = 1000 connected, axial_release_n becomes
        /// 1000 with axial_release_nSpecified true, while no stays 0 with noSpecified false.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Hinge gooObject)
        {
            // Declare variables for all inputs including their default value.
            int no = default;
            string coordinate_system = string.Empty;
            // Nonlinearity choices are read as int and converted to enum types only at assignment.
            int axial_release_n_nonlinearity = default;
            int axial_release_vy_nonlinearity = default;
            int axial_release_vz_nonlinearity = default;
            int moment_release_mt_nonlinearity = default;
            int moment_release_my_nonlinearity = default;
            int moment_release_mz_nonlinearity = default;
            double axial_release_n = default;
            double axial_release_vy = default;
            double axial_release_vz = default;
            double moment_release_mt = default;
            double moment_release_my = default;
            double moment_release_mz = default;
            double friction_coefficient_x = default;
            double friction_coefficient_y = default;
            double friction_coefficient_z = default;
            bool scissor_type_of_hinge_enabled = default;
            bool scissor_type_of_hinge_direction_along_x = default;
            bool scissor_type_of_hinge_direction_along_y = default;
            bool scissor_type_of_hinge_direction_along_z = default;
            bool scissor_type_of_hinge_direction_around_x = default;
            bool scissor_type_of_hinge_direction_around_y = default;
            bool scissor_type_of_hinge_direction_around_z = default;
            string comment = string.Empty;

            // Store input, check for Optional inputs and set the data.
            gooObject.noSpecified = DA.GetData("Hinge No.", ref no);
            gooObject.coordinate_systemSpecified = DA.GetData("Coordinate System No.", ref coordinate_system);
            gooObject.axial_release_nSpecified = DA.GetData("Translational Spring X", ref axial_release_n);
            gooObject.axial_release_vySpecified = DA.GetData("Translational Spring Y", ref axial_release_vy);
            gooObject.axial_release_vzSpecified = DA.GetData("Translational Spring Z", ref axial_release_vz);
            gooObject.moment_release_mtSpecified = DA.GetData("Rotational Restraint X", ref moment_release_mt);
            gooObject.moment_release_mySpecified = DA.GetData("Rotational Restraint Y", ref moment_release_my);
            gooObject.moment_release_mzSpecified = DA.GetData("Rotational Restraint Z", ref moment_release_mz);
            gooObject.scissor_type_of_hinge_enabledSpecified = DA.GetData("Scissor Hinge", ref scissor_type_of_hinge_enabled);
            gooObject.scissor_type_of_hinge_direction_along_xSpecified = DA.GetData("Scissor Hinge X", ref scissor_type_of_hinge_direction_along_x);
            gooObject.scissor_type_of_hinge_direction_along_ySpecified = DA.GetData("Scissor Hinge Y", ref scissor_type_of_hinge_direction_along_y);
            gooObject.scissor_type_of_hinge_direction_along_zSpecified = DA.GetData("Scissor Hinge Z", ref scissor_type_of_hinge_direction_along_z);
            gooObject.scissor_type_of_hinge_direction_around_xSpecified = DA.GetData("Scissor Hinge about X", ref scissor_type_of_hinge_direction_around_x);
            gooObject.scissor_type_of_hinge_direction_around_ySpecified = DA.GetData("Scissor Hinge about Y", ref scissor_type_of_hinge_direction_around_y);
            gooObject.scissor_type_of_hinge_direction_around_zSpecified = DA.GetData("Scissor Hinge about Z", ref scissor_type_of_hinge_direction_around_z);
            gooObject.axial_release_n_nonlinearitySpecified = DA.GetData("Nonlinearity x", ref axial_release_n_nonlinearity);
            gooObject.axial_release_vy_nonlinearitySpecified = DA.GetData("Nonlinearity y", ref axial_release_vy_nonlinearity);
            gooObject.axial_release_vz_nonlinearitySpecified = DA.GetData("Nonlinearity z", ref axial_release_vz_nonlinearity);
            gooObject.moment_release_mt_nonlinearitySpecified = DA.GetData("Nonlinearity φ-x", ref moment_release_mt_nonlinearity);
            gooObject.moment_release_my_nonlinearitySpecified = DA.GetData("Nonlinearity φ-y", ref moment_release_my_nonlinearity);
            gooObject.moment_release_mz_nonlinearitySpecified = DA.GetData("Nonlinearity φ-z", ref moment_release_mz_nonlinearity);
            gooObject.friction_coefficient_xSpecified = DA.GetData("Friction coefficient X", ref friction_coefficient_x);
            gooObject.friction_coefficient_ySpecified = DA.GetData("Friction coefficient Y", ref friction_coefficient_y);
            gooObject.friction_coefficient_zSpecified = DA.GetData("Friction coefficient Z", ref friction_coefficient_z);
            gooObject.commentSpecified = DA.GetData("Comment", ref comment);

            // Set data.
            gooObject.no = no;
            gooObject.coordinate_system = coordinate_system;
            gooObject.axial_release_n = axial_release_n;
            gooObject.axial_release_vy = axial_release_vy;
            gooObject.axial_release_vz = axial_release_vz;
            gooObject.moment_release_mt = moment_release_mt;
            gooObject.moment_release_my = moment_release_my;
            gooObject.moment_release_mz = moment_release_mz;
            gooObject.scissor_type_of_hinge_enabled = scissor_type_of_hinge_enabled;
            gooObject.scissor_type_of_hinge_direction_along_x = scissor_type_of_hinge_direction_along_x;
            gooObject.scissor_type_of_hinge_direction_along_y = scissor_type_of_hinge_direction_along_y;
            gooObject.scissor_type_of_hinge_direction_along_z = scissor_type_of_hinge_direction_along_z;
            gooObject.scissor_type_of_hinge_direction_around_x = scissor_type_of_hinge_direction_around_x;
            gooObject.scissor_type_of_hinge_direction_around_y = scissor_type_of_hinge_direction_around_y;
            gooObject.scissor_type_of_hinge_direction_around_z = scissor_type_of_hinge_direction_around_z;
            // The integer is cast directly to the enum, and C# performs no range check on such
            // casts, so a number outside the enum's defined values is stored as is. An unsupplied
            // input gives 0, which becomes whichever member of the enum has the underlying value
            // 0, if there is one.
            gooObject.axial_release_n_nonlinearity = (Zennefen.WS.Rfem6.Model.member_hinge_axial_release_n_nonlinearity)axial_release_n_nonlinearity;
            gooObject.axial_release_vy_nonlinearity = (Zennefen.WS.Rfem6.Model.member_hinge_axial_release_vy_nonlinearity)axial_release_vy_nonlinearity;
            gooObject.axial_release_vz_nonlinearity = (Zennefen.WS.Rfem6.Model.member_hinge_axial_release_vz_nonlinearity)axial_release_vz_nonlinearity;
            gooObject.moment_release_mt_nonlinearity = (Zennefen.WS.Rfem6.Model.member_hinge_moment_release_mt_nonlinearity)moment_release_mt_nonlinearity;
            gooObject.moment_release_my_nonlinearity = (Zennefen.WS.Rfem6.Model.member_hinge_moment_release_my_nonlinearity)moment_release_my_nonlinearity;
            gooObject.moment_release_mz_nonlinearity = (Zennefen.WS.Rfem6.Model.member_hinge_moment_release_mz_nonlinearity)moment_release_mz_nonlinearity;
            gooObject.friction_coefficient_x = friction_coefficient_x;
            gooObject.friction_coefficient_y = friction_coefficient_y;
            gooObject.friction_coefficient_z = friction_coefficient_z;
            gooObject.comment = comment;
        }

        #endregion
    }
}
