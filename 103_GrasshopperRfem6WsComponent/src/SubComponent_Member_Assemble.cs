/*
 * Builds the Assemble mode of a member component. It registers one evaluation unit with 31
 * optional inputs that describe an RFEM member, plus a single generic Member output, and then
 * reads those inputs into a Goo_Member. registerEvaluationUnits creates the unit and hands it to
 * the manager before SetInput and SetOutput add parameters to it. SetInput fixes the input order,
 * and the value-list and menu calls inside it refer to inputs by that position.
 * PerformAutomaticRead finds inputs by name instead, and pairs each value with a Specified flag
 * that records whether Grasshopper delivered data for it.
 */
using System.Collections.Generic;
using Zennefen.WS.Rfem6.Application;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// One mode of a SubComponent; the strings returned by name() and display_name() become the
    /// identity of the evaluation unit built in registerEvaluationUnits.
    /// </summary>
    public class SubComponent_Member_Assemble : SubComponent
    {
        /// <summary>
        /// Passed as the first argument of the EvaluationUnit constructor, so changing this string
        /// changes the key the unit is registered under.
        /// </summary>
        public override string name()
        {
            return "Assemble";
        }

        /// <summary>
        /// Passed as the second EvaluationUnit argument; it currently matches name().
        /// </summary>
        public override string display_name()
        {
            return "Assemble";
        }

        /// <summary>
        /// Builds the unit, registers it, and only then adds its parameters. SetInput must run
        /// before anything reads unit.Inputs by position, because those positions exist only once
        /// the inputs are registered.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new EvaluationUnit(
                name(),
                display_name(),
                "Assemble Member.");
            // The manager receives the unit before it has any parameters; the inputs and outputs
            // are added to this same unit object afterwards.
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        /// <summary>
        /// Loading the component needs no work for this mode.
        /// </summary>
        public override void OnComponentLoaded()
        {
            // Does nothing
        }

        /// <summary>
        /// Registers inputs in a fixed order that later lines rely on: 0 GH Line, 2 Section
        /// Distribution, 6 Member Type, 7 Rotation Type, 10 In Plane, 12 Surface Plane Type, 19
        /// Comment and 30 Timber ULS Cfg No. Adding, removing or reordering a RegisterInputParam
        /// call shifts these positions and breaks the value-list and menu assignments further down.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            // Input 0, the curve; PerformAutomaticRead reads only the 30 inputs after it, never
            // this one.
            unit.RegisterInputParam(new Param_Curve(), "GH Line", "GH Line", "");
            unit.RegisterInputParam(new Param_Integer(),    "Member No.",                   "No.",                  "Optional index number");
            // Input 2; PerformAutomaticRead casts its integer to
            // member_cross_section_distribution_type, and a value list is attached to it below.
            unit.RegisterInputParam(new Param_Integer(),    "Section Distribution",         "Distr",                "Optional setting to define tapered members (value list). Note: Only uniform and linear are supported ");
            unit.RegisterInputParam(new Param_Integer(),    "Section Start",                "Sec Start",            "Index number of section at member start");
            unit.RegisterInputParam(new Param_Integer(),    "Section End",                  "Sec End",              "Index number of section at member end");
            // An integer line index offered next to the curve at input 0; both are optional, so
            // registration requires neither.
            unit.RegisterInputParam(new Param_Integer(),    "Line No.",                     "Line No.",             "Index number of lines the member properties should be assigned to as alternative to GH Line-Input");
            // Input 6; read as an int and cast to member_type.
            unit.RegisterInputParam(new Param_Integer(),    "Member Type",                  "Type",                 "Optional member type definition (Value List) Note: Rib is not supported.");
            unit.RegisterInputParam(new Param_Integer(),    "Rotation Type",                "R-Type",               "Optional setting for rotation of member (Value List)");
            // The only floating-point input, read into the double param8 rather than an int.
            unit.RegisterInputParam(new Param_Number(),     "Rotation Angle",               "β",                    "Optional rotation angle β in [rad]");
            unit.RegisterInputParam(new Param_Integer(),    "Rotation Node No.",            "Node No.",             "Alternative rotation option via help node");
            unit.RegisterInputParam(new Param_Integer(),    "In Plane",                     "In Plane",             "Optional plane for rotation type help node (Value List)");
            unit.RegisterInputParam(new Param_Integer(),    "Rotation Surface No.",         "Surf No.",             "Optional rotation option via surface");
            unit.RegisterInputParam(new Param_Integer(),    "Surface Plane Type",           "Surf In Plane",        "Optional plane for rotation type via surface (Value List)");
            // Inputs 13 to 18 carry plain integer numbers with no value lists attached.
            unit.RegisterInputParam(new Param_Integer(),    "Hinge Start",                  "Hinge Start",          "Optional index number of hinge at start of member");
            unit.RegisterInputParam(new Param_Integer(),    "Hinge End",                    "Hinge End",            "Optional index number of hinge at end of member");
            unit.RegisterInputParam(new Param_Integer(),    "Eccentricity Start",           "Ecc Start",            "Optional index number of eccentricity at end of member");
            unit.RegisterInputParam(new Param_Integer(),    "Eccentricity End",             "Ecc End",              "Optional index number of eccentricity at start of member");
            unit.RegisterInputParam(new Param_Integer(),    "Member Nonlinearity",          "Nonlinearity",         "Optional index number of the nonlinearity type");
            unit.RegisterInputParam(new Param_Integer(),    "Member definable stiffness",   "Mem Stiffn",           "Optional input for \"Member Definable Stiffness\" component");
            // Input 19 and the only text input, read into the string param13; it closes the range
            // passed to the "More" menu below.
            unit.RegisterInputParam(new Param_String(),     "Comment",                      "Comment",              "Optional comment");    
            // Inputs 20 to 30 are the design settings that the second extendable menu covers.
            unit.RegisterInputParam(new Param_Integer(),    "Steel Eff. Length No.",        "S Eff. L. No.",        "Optional index number of the effective length type for the Steel Design");
            unit.RegisterInputParam(new Param_Integer(),    "Steel Bound. Cond. No.",       "S Bound. No.",         "Optional index number of the boundary condition type for the Steel Design");
            unit.RegisterInputParam(new Param_Integer(),    "Steel ULS Cfg No.",            "S ULS Cfg No.",        "Optional index number of the ULS configuration for the Steel Design");
            unit.RegisterInputParam(new Param_Integer(),    "Aluminum Eff. Length No.",     "A Eff. L. No.",        "Optional index number of the effective length type for the Aluminum Design");
            unit.RegisterInputParam(new Param_Integer(),    "Aluminum ULS Cfg No.",         "A ULS Cfg No.",        "Optional index number of the ULS configuration for the Aluminum Design");
            unit.RegisterInputParam(new Param_Integer(),    "Stress-Strain Cfg No.",        "Stress Cfg No.",       "Optional index number of the stress strain analysis design add-on configuration");
            unit.RegisterInputParam(new Param_Integer(),    "Timber Eff. Length No.",       "T Eff. L. No.",        "Optional index number of the effective length type for the Timber Design");
            unit.RegisterInputParam(new Param_Integer(),    "Timber Service Class No.",     "T Serv. Cl. No.",      "Optional index number of the service class type for the Timber Design (acc. EN 1995)");
            unit.RegisterInputParam(new Param_Integer(),    "Timber Service Cond. No.",     "T Serv. Co. No.",      "Optional index number of the service condition type for the Timber Design (acc. CSA & NDS)");
            unit.RegisterInputParam(new Param_Integer(),    "Timber Moisture Class No.",    "T Moist. Cl. No.",     "Optional index number of the moisture class type for the Timber Design (acc. SIA)");
            unit.RegisterInputParam(new Param_Integer(),    "Timber ULS Cfg No.",           "T ULS Cfg No.",        "Optional index number of the ULS configuration for the Timber Design");            

            // Assign Value Lists
            unit.Inputs[2].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_cross_section_distribution_type));
            // Each index here must match the registration order: 6 is Member Type and 7 is
            // Rotation Type. A wrong index attaches a value list to the wrong input.
            unit.Inputs[6].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_type));
            unit.Inputs[7].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_rotation_specification_type));
            // Index 10 is In Plane, which PerformAutomaticRead casts to
            // member_rotation_plane_type.
            unit.Inputs[10].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_rotation_plane_type));
            // Index 12 is Surface Plane Type, which is cast to member_rotation_surface_plane_type.
            unit.Inputs[12].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_rotation_surface_plane_type));

            // Declare all inputs as optional
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            // Menu index 0, labelled "More". In the registration order, input 7 is Rotation Type
            // and input 19 is Comment, the first and last of the rotation, hinge, eccentricity,
            // nonlinearity, stiffness and comment inputs.
            UtilitiesHelper.SetExtendableMenu(
                unit: unit,
                index: 0,
                name: "More",
                7,
                19,
                true,
                true);

            // Menu index 1, labelled "Design". Inputs 20 to 30 are the steel, aluminum,
            // stress-strain and timber settings, ending at the last registered input.
            UtilitiesHelper.SetExtendableMenu(
                unit: unit,
                index: 1,
                name: "Design",
                20,
                30,
                true,
                true);
            
        }

        /// <summary>
        /// A single generic output carries the assembled member.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Member",   "Member",   "RFEM Member");
        }

        /// <summary>
        /// Method to automatically take input data and assign it to the goo object.
        /// </summary>
        /// <param name="DA">The Grasshopper Data Access.</param>
        /// <param name="gooObject">The goo object to assign the data to.</param>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member gooObject)
        {
            // index is zero and only seeds the integer locals, so any input that delivers no data
            // leaves its variable at 0.
            int index = 0;            
            // The digits in these names skip 2, 10, 12 and 19 and are not input positions; each
            // variable is tied to its input only by the name string in the matching GetData call.
            int param1 = index, param3 = index, param4 = index, param5 = index, param6 = index, param7 = index, param9 = index,
                        param11 = index, param14 = index, param15 = index, param16 = index, param17 = index,
                        param18 = index, param20 = index, param21 = index, param22 = index, param23 = index, param24 = index,
                        param25 = index, param26 = index, param27 = index, param28 = index, param29 = index, param30 = index,
                        param31 = index, param32 = index, param33 = index, param34 = index;
            // Default for Rotation Angle when that input is empty.
            double param8 = 0.0;
            // Default for Comment when that input is empty.
            string param13 = string.Empty;

            // GetData returns true only when the named input delivered a value, and that result
            // becomes the matching Specified flag; when it returns false, the ref variable keeps
            // its default. Example: with Member No. left empty, noSpecified is false and no is
            // still assigned 0 below.
            gooObject.noSpecified = DA.GetData(            "Member No.",                   ref param1);
            gooObject.cross_section_distribution_typeSpecified = DA.GetData(            "Section Distribution",         ref param3);
            gooObject.cross_section_startSpecified = DA.GetData(            "Section Start",                ref param4);
            gooObject.cross_section_endSpecified = DA.GetData(            "Section End",                  ref param5);
            gooObject.lineSpecified = DA.GetData(            "Line No.",                     ref param6);
            gooObject.typeSpecified = DA.GetData(            "Member Type",                  ref param7);
            gooObject.rotation_specification_typeSpecified = DA.GetData(            "Rotation Type",                ref param9);
            // Rotation Angle fills param8 while Rotation Type fills param9; the variable numbering
            // follows neither the input order nor this call order.
            gooObject.rotation_angleSpecified = DA.GetData(            "Rotation Angle",               ref param8);
            gooObject.rotation_help_nodeSpecified = DA.GetData(            "Rotation Node No.",            ref param11);
            gooObject.rotation_plane_typeSpecified = DA.GetData(            "In Plane",                     ref param14);
            gooObject.rotation_surfaceSpecified = DA.GetData(            "Rotation Surface No.",         ref param15);
            gooObject.rotation_surface_plane_typeSpecified = DA.GetData(            "Surface Plane Type",           ref param16);
            gooObject.member_hinge_startSpecified = DA.GetData(            "Hinge Start",                  ref param17);
            gooObject.member_hinge_endSpecified = DA.GetData(            "Hinge End",                    ref param18);
            gooObject.member_eccentricity_startSpecified = DA.GetData(            "Eccentricity Start",           ref param20);
            gooObject.member_eccentricity_endSpecified = DA.GetData(            "Eccentricity End",             ref param21);
            gooObject.member_nonlinearitySpecified = DA.GetData(            "Member Nonlinearity",          ref param22);
            gooObject.member_type_definable_stiffnessSpecified = DA.GetData(            "Member definable stiffness",   ref param23);
            // Comment is read here, between the stiffness and steel inputs, which matches its
            // registration position 19; the name string must match the registered name exactly.
            gooObject.commentSpecified = DA.GetData(            "Comment",                      ref param13);
            gooObject.steel_effective_lengthsSpecified = DA.GetData(            "Steel Eff. Length No.",        ref param24);
            gooObject.steel_boundary_conditionsSpecified = DA.GetData(            "Steel Bound. Cond. No.",       ref param25);
            gooObject.member_steel_design_uls_configurationSpecified = DA.GetData(            "Steel ULS Cfg No.",            ref param26);
            gooObject.aluminum_effective_lengthsSpecified = DA.GetData(            "Aluminum Eff. Length No.",     ref param27);
            gooObject.member_aluminum_design_uls_configurationSpecified = DA.GetData(            "Aluminum ULS Cfg No.",         ref param28);
            gooObject.stress_analysis_configurationSpecified = DA.GetData(            "Stress-Strain Cfg No.",        ref param29);
            gooObject.timber_effective_lengthsSpecified = DA.GetData(            "Timber Eff. Length No.",       ref param30);
            gooObject.timber_service_classSpecified = DA.GetData(            "Timber Service Class No.",     ref param31);
            gooObject.timber_service_conditionsSpecified = DA.GetData(            "Timber Service Cond. No.",     ref param32);
            gooObject.timber_moisture_classSpecified = DA.GetData(            "Timber Moisture Class No.",    ref param33);
            gooObject.member_timber_design_uls_configurationSpecified = DA.GetData(            "Timber ULS Cfg No.",           ref param34);            

            // Every field is assigned whether or not its Specified flag is set, so an omitted
            // input leaves 0, 0.0 or the empty string. Only the flags set above tell an omitted
            // input apart from an explicit 0.
            gooObject.no =                                          param1;
            // A plain int-to-enum cast; C# does no range check here, so an integer outside the
            // enum's defined members becomes an undefined enum value rather than raising an error.
            gooObject.cross_section_distribution_type = (Zennefen.WS.Rfem6.Model.member_cross_section_distribution_type)param3;
            gooObject.cross_section_start =                         param4;
            gooObject.cross_section_end =                           param5;
            gooObject.line =                                        param6;
            gooObject.type = (Zennefen.WS.Rfem6.Model.member_type)param7;
            gooObject.rotation_specification_type = (Zennefen.WS.Rfem6.Model.member_rotation_specification_type)param9;
            // The only double field; it stays 0.0 when no angle was supplied.
            gooObject.rotation_angle =                              param8;
            gooObject.rotation_help_node =                          param11;
            gooObject.rotation_plane_type = (Zennefen.WS.Rfem6.Model.member_rotation_plane_type)param14;
            gooObject.rotation_surface =                            param15;
            gooObject.rotation_surface_plane_type = (Zennefen.WS.Rfem6.Model.member_rotation_surface_plane_type)param16;
            gooObject.member_hinge_start =                          param17;
            gooObject.member_hinge_end =                            param18;
            gooObject.member_eccentricity_start =                   param20;
            gooObject.member_eccentricity_end =                     param21;
            gooObject.member_nonlinearity =                         param22;
            gooObject.member_type_definable_stiffness =             param23;
            // The empty string when the Comment input had no data.
            gooObject.comment =                                     param13;
            gooObject.steel_effective_lengths =                     param24;
            gooObject.steel_boundary_conditions =                   param25;
            gooObject.member_steel_design_uls_configuration =       param26;
            gooObject.aluminum_effective_lengths =                  param27;
            gooObject.member_aluminum_design_uls_configuration =    param28;
            gooObject.stress_analysis_configuration =               param29;
            gooObject.timber_effective_lengths =                    param30;
            gooObject.timber_service_class =                        param31;
            gooObject.timber_service_conditions =                   param32;
            gooObject.timber_moisture_class =                       param33;
            // The last of the 30 values read; the GH Line curve is not stored by this method.
            gooObject.member_timber_design_uls_configuration =      param34;
        }
    }
}
