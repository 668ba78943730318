/*
 * Defines the two modes of an old member hinge sub-component for a switcher component. One mode
 * builds a hinge from many optional inputs; the other offers a hinge's fields as separate outputs.
 * Each class registers an evaluation unit with the manager and then adds its parameters to that
 * unit, so the unit holds the parameter list for its mode. Both classes use the same parameter
 * names, and the PerformAutomaticRead methods address parameters by those names. Names in
 * registration and in the read or write calls must therefore match exactly, including the φ and µ
 * characters.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Linq.Expressions;

namespace GrasshopperRfem6WsComponent

{
    /// <summary>
    /// Assemble mode: every input is optional, and the values are stored on a Goo_Member_Hinge
    /// together with flags that record which inputs actually held data.
    /// </summary>
    public class OldSubComponent_MemberHinge_Assemble : SubComponent
    {
        /// <summary>
        /// A host that dispatches by unit name, as Component_Section_OBSOLETE does, finds this
        /// sub-component through this string. The unit below is registered under the same value.
        /// </summary>
        public override string name() { return "Assemble"; }

        public override string display_name() { return "Assemble"; }

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            var solveAssembleSectionUnit = new EvaluationUnit(name(),
                                             display_name(),
                                             "Assemble Member Hinge.",
                                             null);

            // The unit is registered before its parameters are added. SetInput and SetOutput then
            // fill the same object, so the manager sees the complete list once this method
            // returns.
            unitManager.RegisterUnit(solveAssembleSectionUnit);


            SetInput(solveAssembleSectionUnit);
            SetOutput(solveAssembleSectionUnit);
        }

        /// <summary>
        /// Empty: nothing is prepared on load.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// Adds the 25 inputs, attaches enum choices, makes every input optional, then builds the
        /// two collapsible menus. The enum and menu steps refer to inputs by index, so they must
        /// run after all inputs are registered.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {

            // Later code depends on input positions. Index 0 is the number, 1 the coordinate
            // system, 2 to 7 the six spring and restraint values, 8 to 14 the scissor toggles, 15
            // to 20 the nonlinearity choices, 21 to 23 the friction coefficients and 24 the
            // comment. Inserting or removing a line here shifts all of these.
            unit.RegisterInputParam(new Param_Integer(), "Hinge No.", "No", "Optional index number", GH_ParamAccess.item);
            // Taken as a string so it can hold either the word "Local" or a number such as "1".
            unit.RegisterInputParam(new Param_String(), "Coordinate System No.", "CS No.", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)", GH_ParamAccess.item);
            // Per the description, 0 means free and inf means rigid. The number is copied to the
            // hinge unchanged.
            unit.RegisterInputParam(new Param_Number(), "Translational Spring X", "u-X", "u-X [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Translational Spring Y", "u-Y", "u-Y [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Translational Spring Z", "u-Z", "u-Z [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint X", "φ-X", "φ-X [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint Y", "φ-Y", "φ-Y [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint Z", "φ-Z", "φ-Z [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            // The master scissor toggle; the six per-direction toggles that follow are separate
            // inputs.
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge", "Scissor", "Optional input for definition of scissor hinges (Boolean Toggle) - Use only in combination with global coordinate systems", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge X", "S_u-X", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge Y", "S_u-Y", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge Z", "S_u-Z", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge about X", "S_φ-X", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge about Y", "S_φ-Y", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Scissor Hinge about Z", "S_φ-Z", "Optional setting for activating scissor hinge (Boolean Toggle)", GH_ParamAccess.item);
            // Integer inputs that the EnumInput assignments further down tie to an enum, so each
            // integer selects one of that enum's values.
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity x", "Nonlin x", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity y", "Nonlin y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity z", "Nonlin z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity φ-x", "Nonlin φ-x", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity φ-y", "Nonlin φ-y", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity φ-z", "Nonlin φ-z", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & stiffness diagram not supported", GH_ParamAccess.item);
            // One friction coefficient per translational direction, read as a plain number with no
            // range applied here.
            unit.RegisterInputParam(new Param_Number(), "Friction coefficient X", "µx", "Optional input for nonlinearity friction for u-X", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Friction coefficient Y", "µy", "Optional input for nonlinearity friction for u-Y", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Friction coefficient Z", "µz", "Optional input for nonlinearity friction for u-Z", GH_ParamAccess.item);
            // The last input, index 24, which is the upper end of the "More" menu range.
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
            // Indices 15 to 20 are the six nonlinearity inputs in registration order (x, y, z,
            // then φ-x, φ-y, φ-z), each paired with its own enum type.
            unit.Inputs[15].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_hinge_axial_release_n_nonlinearity));
            unit.Inputs[16].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_hinge_axial_release_vy_nonlinearity));
            unit.Inputs[17].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_hinge_axial_release_vz_nonlinearity));
            unit.Inputs[18].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_hinge_moment_release_mt_nonlinearity));
            unit.Inputs[19].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_hinge_moment_release_my_nonlinearity));
            unit.Inputs[20].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_hinge_moment_release_mz_nonlinearity));

            // Every input, including the number and the spring values, is made optional, so the
            // unit solves with any subset connected. Empty inputs fall back to the defaults in
            // PerformAutomaticRead.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            // The ranges 8 to 14 and 15 to 24 match the scissor inputs and the nonlinearity,
            // friction and comment inputs. They group these under the "Scissor Hinge" and "More"
            // headings and must be kept in step with the registration order.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "Scissor Hinge", 8, 14, true, true);
            UtilitiesHelper.SetExtendableMenu(unit, 1, "More", 15, 24, true, true);

        }
        protected void SetOutput(EvaluationUnit unit)
        {
            // A single generic output carries the assembled hinge object.
            unit.RegisterOutputParam(new Param_GenericObject(), "Member Hinge", "Member Hinge", "RFEM Member Hinge", GH_ParamAccess.item);
        }
        /// <summary>
        /// Fills a hinge in two passes. First, each GetData call stores in the matching Specified
        /// flag whether the named input held data. Then every value is copied over, whether or not
        /// it was supplied.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Hinge gooObject)
        {
            // These are the fallbacks for empty inputs: 0 for numbers and enum codes, false for
            // toggles and an empty string for text. A missing spring value therefore becomes 0
            // with its Specified flag set to false.
            int no = 0, axial_release_n_nonlinearity = 0, axial_release_vy_nonlinearity = 0, axial_release_vz_nonlinearity = 0, moment_release_mt_nonlinearity = 0, moment_release_my_nonlinearity = 0, moment_release_mz_nonlinearity = 0;
            double axial_release_n = 0d, axial_release_vy = 0d, axial_release_vz = 0d, moment_release_mt = 0d, moment_release_my = 0d, moment_release_mz = 0d, friction_coefficient_x = 0d, friction_coefficient_y = 0d, friction_coefficient_z = 0d;
            bool scissor_type_of_hinge_enabled = false, scissor_type_of_hinge_direction_along_x = false, scissor_type_of_hinge_direction_along_y = false, scissor_type_of_hinge_direction_along_z = false, scissor_type_of_hinge_direction_around_x = false, scissor_type_of_hinge_direction_around_y = false, scissor_type_of_hinge_direction_around_z = false;
            string coordinate_system = string.Empty, comment = string.Empty;

            // GetData by name returns true only when data was retrieved, so each flag records
            // whether that input was supplied. Otherwise the ref variable keeps its default.
            gooObject.noSpecified                               = DA.GetData<int>("Hinge No.", ref no);
            gooObject.coordinate_systemSpecified                = DA.GetData<string>("Coordinate System No.", ref coordinate_system);
            gooObject.axial_release_nSpecified                  = DA.GetData<double>("Translational Spring X", ref axial_release_n);
            gooObject.axial_release_vySpecified                 = DA.GetData<double>("Translational Spring Y", ref axial_release_vy);
            gooObject.axial_release_vzSpecified                 = DA.GetData<double>("Translational Spring Z", ref axial_release_vz);
            gooObject.moment_release_mtSpecified                = DA.GetData<double>("Rotational Restraint X", ref moment_release_mt);
            gooObject.moment_release_mySpecified                = DA.GetData<double>("Rotational Restraint Y", ref moment_release_my);
            gooObject.moment_release_mzSpecified                = DA.GetData<double>("Rotational Restraint Z", ref moment_release_mz);
            // An unconnected scissor toggle leaves both the value and its Specified flag false.
            gooObject.scissor_type_of_hinge_enabledSpecified                   = DA.GetData<bool>("Scissor Hinge", ref scissor_type_of_hinge_enabled);
            gooObject.scissor_type_of_hinge_direction_along_xSpecified         = DA.GetData<bool>("Scissor Hinge X", ref scissor_type_of_hinge_direction_along_x);
            gooObject.scissor_type_of_hinge_direction_along_ySpecified         = DA.GetData<bool>("Scissor Hinge Y", ref scissor_type_of_hinge_direction_along_y);
            gooObject.scissor_type_of_hinge_direction_along_zSpecified         = DA.GetData<bool>("Scissor Hinge Z", ref scissor_type_of_hinge_direction_along_z);
            gooObject.scissor_type_of_hinge_direction_around_xSpecified        = DA.GetData<bool>("Scissor Hinge about X", ref scissor_type_of_hinge_direction_around_x);
            gooObject.scissor_type_of_hinge_direction_around_ySpecified        = DA.GetData<bool>("Scissor Hinge about Y", ref scissor_type_of_hinge_direction_around_y);
            gooObject.scissor_type_of_hinge_direction_around_zSpecified        = DA.GetData<bool>("Scissor Hinge about Z", ref scissor_type_of_hinge_direction_around_z);
            // The nonlinearity inputs are read as plain integers and only turned into enum values
            // in the copy step below.
            gooObject.axial_release_n_nonlinearitySpecified     = DA.GetData<int>("Nonlinearity x", ref axial_release_n_nonlinearity);
            gooObject.axial_release_vy_nonlinearitySpecified    = DA.GetData<int>("Nonlinearity y", ref axial_release_vy_nonlinearity);
            gooObject.axial_release_vz_nonlinearitySpecified    = DA.GetData<int>("Nonlinearity z", ref axial_release_vz_nonlinearity);
            gooObject.moment_release_mt_nonlinearitySpecified   = DA.GetData<int>("Nonlinearity φ-x", ref moment_release_mt_nonlinearity);
            gooObject.moment_release_my_nonlinearitySpecified   = DA.GetData<int>("Nonlinearity φ-y", ref moment_release_my_nonlinearity);
            gooObject.moment_release_mz_nonlinearitySpecified   = DA.GetData<int>("Nonlinearity φ-z", ref moment_release_mz_nonlinearity);
            gooObject.friction_coefficient_xSpecified           = DA.GetData<double>("Friction coefficient X", ref friction_coefficient_x);
            gooObject.friction_coefficient_ySpecified           = DA.GetData<double>("Friction coefficient Y", ref friction_coefficient_y);
            gooObject.friction_coefficient_zSpecified           = DA.GetData<double>("Friction coefficient Z", ref friction_coefficient_z);
            gooObject.commentSpecified                          = DA.GetData<string>("Comment", ref comment);

            // Values are copied even for inputs left empty, so a hinge field may hold a default
            // while its flag is false. Only the flag tells whether a value was given.
            gooObject.no                                                                        = no;
            gooObject.coordinate_system                                                         = coordinate_system;
            gooObject.axial_release_n                                                           = axial_release_n;
            gooObject.axial_release_vy                                                          = axial_release_vy;
            gooObject.axial_release_vz                                                          = axial_release_vz;
            gooObject.moment_release_mt                                                         = moment_release_mt;
            gooObject.moment_release_my                                                         = moment_release_my;
            gooObject.moment_release_mz                                                         = moment_release_mz;
            gooObject.scissor_type_of_hinge_enabled                             = scissor_type_of_hinge_enabled;
            gooObject.scissor_type_of_hinge_direction_along_x                   = scissor_type_of_hinge_direction_along_x;
            gooObject.scissor_type_of_hinge_direction_along_y                   = scissor_type_of_hinge_direction_along_y;
            gooObject.scissor_type_of_hinge_direction_along_z                   = scissor_type_of_hinge_direction_along_z;
            gooObject.scissor_type_of_hinge_direction_around_x                  = scissor_type_of_hinge_direction_around_x;
            gooObject.scissor_type_of_hinge_direction_around_y                  = scissor_type_of_hinge_direction_around_y;
            gooObject.scissor_type_of_hinge_direction_around_z                  = scissor_type_of_hinge_direction_around_z;
            // C# lets any int be cast to an enum, so the integer is stored as is. An input of 2
            // becomes the member whose underlying value is 2, and a number that matches no member
            // is still kept.
            gooObject.axial_release_n_nonlinearity                              = (Zennefen.WS.Rfem6.Model.member_hinge_axial_release_n_nonlinearity)axial_release_n_nonlinearity;
            gooObject.axial_release_vy_nonlinearity                             = (Zennefen.WS.Rfem6.Model.member_hinge_axial_release_vy_nonlinearity)axial_release_vy_nonlinearity;
            gooObject.axial_release_vz_nonlinearity                             = (Zennefen.WS.Rfem6.Model.member_hinge_axial_release_vz_nonlinearity)axial_release_vz_nonlinearity;
            gooObject.moment_release_mt_nonlinearity                            = (Zennefen.WS.Rfem6.Model.member_hinge_moment_release_mt_nonlinearity)moment_release_mt_nonlinearity;
            gooObject.moment_release_my_nonlinearity                            = (Zennefen.WS.Rfem6.Model.member_hinge_moment_release_my_nonlinearity)moment_release_my_nonlinearity;
            gooObject.moment_release_mz_nonlinearity                            = (Zennefen.WS.Rfem6.Model.member_hinge_moment_release_mz_nonlinearity)moment_release_mz_nonlinearity;
            gooObject.friction_coefficient_x                                    = friction_coefficient_x;
            gooObject.friction_coefficient_y                                    = friction_coefficient_y;
            gooObject.friction_coefficient_z                                    = friction_coefficient_z;
            gooObject.comment                                                   = comment;
        }
    }
    /// <summary>
    /// Extract mode: takes one hinge object and offers each of its fields as a separate output, the
    /// reverse of the Assemble input list.
    /// </summary>
    public class OldSubComponent_MemberHinge_Extract : SubComponent
    {
        /// <summary>
        /// A host that dispatches by unit name finds this sub-component through this string, as
        /// with the Assemble class.
        /// </summary>
        public override string name() { return "Extract"; }

        public override string display_name() { return "Extract"; }

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            var solveAssembleSectionUnit = new EvaluationUnit(name(),
                                             display_name(),
                                             "Extract Member Hinge.",
                                             null);

            // As in the Assemble class, the unit is registered first and its parameters are added
            // afterwards on the same object.
            unitManager.RegisterUnit(solveAssembleSectionUnit);

            SetInput(solveAssembleSectionUnit);
            SetOutput(solveAssembleSectionUnit);
        }

        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// A single input: the hinge whose fields are to be output.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {

            // A generic object parameter, so any value can be connected here. The write method in
            // this class works on a Goo_Member_Hinge.
            unit.RegisterInputParam(new Param_GenericObject(), "Member Hinge", "Member Hinge", "RFEM Member Hinge", GH_ParamAccess.item);
        }
        /// <summary>
        /// Registers 25 outputs in the same order and with the same names as the Assemble inputs,
        /// so each field has one name on both sides.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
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
            // These outputs are integer parameters, while the values written to them are the
            // hinge's enum fields.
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
        /// Writes each hinge field to the output with the same name. SetData looks outputs up by
        /// name, so renaming an output means changing the matching string here too. Values are
        /// written regardless of the Specified flags, so an unset field shows whatever value it
        /// holds.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Hinge gooObject)
        {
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
            DA.SetData("Nonlinearity x", gooObject.axial_release_n_nonlinearity);
            DA.SetData("Nonlinearity y", gooObject.axial_release_vy_nonlinearity);
            DA.SetData("Nonlinearity z", gooObject.axial_release_vz_nonlinearity);
            DA.SetData("Nonlinearity φ-x", gooObject.moment_release_mt_nonlinearity);
            DA.SetData("Nonlinearity φ-y", gooObject.moment_release_my_nonlinearity);
            DA.SetData("Nonlinearity φ-z", gooObject.moment_release_mz_nonlinearity);
            DA.SetData("Friction coefficient X", gooObject.friction_coefficient_x);
            DA.SetData("Friction coefficient Y", gooObject.friction_coefficient_y);
            DA.SetData("Friction coefficient Z", gooObject.friction_coefficient_z);
            // This covers the last of the 25 registered outputs, so every output receives a value
            // on each call.
            DA.SetData("Comment", gooObject.comment);
    }
    }

}
