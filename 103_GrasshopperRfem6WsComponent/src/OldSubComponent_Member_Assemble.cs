/*
 * Defines the "Assemble" mode of a member component. It declares one Grasshopper evaluation unit
 * with 31 optional inputs for a member's geometry, section, rotation, hinges, eccentricities,
 * stiffness, comment and design settings, and one generic "Member" output. Five integer inputs get
 * value lists built from RFEM 6 web-service enums. The inputs are split into a "More" group and a
 * "Design" group. PerformAutomaticRead fetches each optional input by its registered name and
 * copies it onto a Goo_Member. Each field also gets a matching Specified flag, so later code can
 * tell values the user entered from zero defaults.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using Grasshopper.GUI.Canvas;
using System.Windows.Forms;

using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// One mode of a multi-mode component: registerEvaluationUnits builds its parameter set, and
    /// PerformAutomaticRead turns the resulting inputs into a Goo_Member.
    /// </summary>
    public class OldSubComponent_Member_Assemble : SubComponent
    {
        #region Methods
        /// <summary>
        /// Serves as the unit's name when registerEvaluationUnits creates the EvaluationUnit, so it
        /// identifies this mode to the EvaluationUnitManager.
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
        /// Creates the unit, hands it to the manager, then fills its inputs and output on the same
        /// instance. The final parameter set is therefore complete only after SetInput and
        /// SetOutput have both run.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new EvaluationUnit(
                name(),
                display_name(),
                "Assemble Member.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        /// <summary>
        /// Nothing is done when the component loads; all setup happens in registerEvaluationUnits.
        /// </summary>
        public override void OnComponentLoaded()
        {

        }

        /// <summary>
        /// Registration order fixes each input's position: GH Line is 0 and Timber ULS Cfg No. is
        /// 30. The EnumInput assignments and the menu ranges at the end of this method use those
        /// positions, so adding or reordering an input means updating those numbers as well.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            // Position 0, and the only curve input. PerformAutomaticRead does not read it, so the
            // line geometry must be picked up elsewhere.
            unit.RegisterInputParam(
                new Param_Curve(),
                "GH Line",
                "GH Line",
                "", GH_ParamAccess.item);

            // Position 1. Like every other input, it is later made optional. PerformAutomaticRead
            // then sets noSpecified from whether a value actually arrived.
            unit.RegisterInputParam(
                new Param_Integer(),
                "Member No.",
                "No.",
                "Optional index number", GH_ParamAccess.item);

            // Position 2, one of the five inputs that get an enum value list; its integer is later
            // cast to the cross-section distribution enum.
            unit.RegisterInputParam(
                new Param_Integer(),
                "Section Distribution",
                "Distr",
                "Optional setting to define tapered members (value list). Note: Only uniform and linear are supported ", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Section Start",
                "Sec Start",
                "Index number of section at member start", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Section End",
                "Sec End",
                "Index number of section at member end", GH_ParamAccess.item);

            // Position 5: an existing line number used in place of the GH Line geometry.
            unit.RegisterInputParam(
                new Param_Integer(),
                "Line No.",
                "Line No.",
                "Index number of lines the member properties should be assigned to as alternative to GH Line-Input", GH_ParamAccess.item);

            // Position 6, with a value list from the member-type enum.
            unit.RegisterInputParam(
                new Param_Integer(),
                "Member Type",
                "Type",
                "Optional member type definition (Value List) Note: Rib is not supported.", GH_ParamAccess.item);

            // Position 7, the first input in the "More" range, with a value list from the
            // rotation-specification enum.
            unit.RegisterInputParam(
                new Param_Integer(),
                "Rotation Type",
                "R-Type",
                "Optional setting for rotation of member (Value List)", GH_ParamAccess.item);

            // Position 8, the only floating-point input; PerformAutomaticRead reads it into a
            // double that defaults to 0.
            unit.RegisterInputParam(
                new Param_Number(),
                "Rotation Angle",
                "β",
                "Optional rotation angle β in [rad]", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Rotation Node No.",
                "Node No.",
                "Alternative rotation option via help node", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "In Plane",
                "In Plane",
                "Optional plane for rotation type help node (Value List)", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Rotation Surface No.",
                "Surf No.",
                "Optional rotation option via surface", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Surface Plane Type",
                "Surf In Plane",
                "Optional plane for rotation type via surface (Value List)", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Hinge Start",
                "Hinge Start",
                "Optional index number of hinge at start of member", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Hinge End",
                "Hinge End",
                "Optional index number of hinge at end of member", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Eccentricity Start",
                "Ecc Start",
                "Optional index number of eccentricity at end of member", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Eccentricity End",
                "Ecc End",
                "Optional index number of eccentricity at start of member", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Member Nonlinearity",
                "Nonlinearity",
                "Optional index number of the nonlinearity type", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Member definable stiffness",
                "Mem Stiffn",
                "Optional input for \"Member Definable Stiffness\" component", GH_ParamAccess.item);

            // Position 19, the last input in the "More" range, and the only string input.
            unit.RegisterInputParam(
                new Param_String(),
                "Comment",
                "Comment",
                "Optional comment", GH_ParamAccess.item);

            // Position 20, where the "Design" range begins; positions 20 to 30 hold the eleven
            // steel, aluminum, stress-strain and timber settings.
            unit.RegisterInputParam(
                new Param_Integer(),
                "Steel Eff. Length No.",
                "S Eff. L. No.",
                "Optional index number of the effective length type for the Steel Design", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Steel Bound. Cond. No.",
                "S Bound. No.",
                "Optional index number of the boundary condition type for the Steel Design", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Steel ULS Cfg No.",
                "S ULS Cfg No.",
                "Optional index number of the ULS configuration for the Steel Design", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Aluminum Eff. Length No.",
                "A Eff. L. No.",
                "Optional index number of the effective length type for the Aluminum Design", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Aluminum ULS Cfg No.",
                "A ULS Cfg No.",
                "Optional index number of the ULS configuration for the Aluminum Design", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Stress-Strain Cfg No.",
                "Stress Cfg No.",
                "Optional index number of the stress strain analysis design add-on configuration", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Timber Eff. Length No.",
                "T Eff. L. No.",
                "Optional index number of the effective length type for the Timber Design", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Timber Service Class No.",
                "T Serv. Cl. No.",
                "Optional index number of the service class type for the Timber Design (acc. EN 1995)", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Timber Service Cond. No.",
                "T Serv. Co. No.",
                "Optional index number of the service condition type for the Timber Design (acc. CSA & NDS)", GH_ParamAccess.item);

            unit.RegisterInputParam(
                new Param_Integer(),
                "Timber Moisture Class No.",
                "T Moist. Cl. No.",
                "Optional index number of the moisture class type for the Timber Design (acc. SIA)", GH_ParamAccess.item);

            // Position 30, the last input and the end of the "Design" range.
            unit.RegisterInputParam(
                new Param_Integer(),
                "Timber ULS Cfg No.",
                "T ULS Cfg No.",
                "Optional index number of the ULS configuration for the Timber Design", GH_ParamAccess.item);

            // Value lists are attached by position, not by name. Positions 2, 6, 7, 10 and 12 must
            // stay Section Distribution, Member Type, Rotation Type, In Plane and Surface Plane
            // Type, or a list lands on the wrong input.
            unit.Inputs[2].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_cross_section_distribution_type));
            unit.Inputs[6].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_type));
            unit.Inputs[7].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_rotation_specification_type));
            unit.Inputs[10].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_rotation_plane_type));
            unit.Inputs[12].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_rotation_surface_plane_type));
            // Runs after every RegisterInputParam call, so all 31 inputs, GH Line included, become
            // optional. An input added after this line would stay required.
            unit.Inputs.ForEach(delegate (ExtendedPlug i) { i.Parameter.Optional = true; });
            // Groups positions 7 to 19, Rotation Type through Comment, under "More".
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 7, 19, true, true);
            // Groups positions 20 to 30, the design settings, under "Design".
            UtilitiesHelper.SetExtendableMenu(unit, 1, "Design", 20, 30, true, true);

        }

        /// <summary>
        /// Exactly one output: the assembled member as a generic object.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(
                new Param_GenericObject(),
                "Member",
                "Member",
                "RFEM Member", GH_ParamAccess.item);
        }
        #endregion

        /// <summary>
        /// Copies every optional input except GH Line into gooObject and records in each Specified
        /// flag whether that input supplied a value. Inputs are looked up by name, so each string
        /// here must match a name passed to RegisterInputParam. Every field is overwritten,
        /// including those whose input was empty.
        /// </summary>
        private static void PerformAutomaticRead(
            IGH_DataAccess DA, Goo_Member gooObject)
        {

            // Shared default of 0 for every integer local, so an input with no data leaves its
            // field at 0.
            int optionalArgumentIndex = 0;

            int memberNo = optionalArgumentIndex;
            // GetData returns true only when data was obtained, so the boolean becomes the
            // Specified flag. For example, if "Member No." is empty, memberNo stays 0 and
            // noSpecified is false.
            gooObject.noSpecified = DA.GetData("Member No.", ref memberNo);

            int crossSectionDistributionType = optionalArgumentIndex;
            gooObject.cross_section_distribution_typeSpecified = DA.GetData("Section Distribution", ref crossSectionDistributionType);

            int crossSectionStart = optionalArgumentIndex;
            gooObject.cross_section_startSpecified = DA.GetData("Section Start", ref crossSectionStart);

            int crossSectionEnd = optionalArgumentIndex;
            gooObject.cross_section_endSpecified = DA.GetData("Section End", ref crossSectionEnd);

            int line = optionalArgumentIndex;
            gooObject.lineSpecified = DA.GetData("Line No.", ref line);

            int type = optionalArgumentIndex;
            gooObject.typeSpecified = DA.GetData("Member Type", ref type);

            int rotationSpecificationType = optionalArgumentIndex;
            gooObject.rotation_specification_typeSpecified = DA.GetData("Rotation Type", ref rotationSpecificationType);

            // The angle gets its own double default of 0 instead of the shared integer default.
            double rotationAngle = 0;
            gooObject.rotation_angleSpecified = DA.GetData("Rotation Angle", ref rotationAngle);

            int rotationHelpNode = optionalArgumentIndex;
            gooObject.rotation_help_nodeSpecified = DA.GetData("Rotation Node No.", ref rotationHelpNode);

            int rotationPlaneType = optionalArgumentIndex;
            gooObject.rotation_plane_typeSpecified = DA.GetData("In Plane", ref rotationPlaneType);

            int rotationSurface = optionalArgumentIndex;
            gooObject.rotation_surfaceSpecified = DA.GetData("Rotation Surface No.", ref rotationSurface);

            int rotationSurfacePlaneType = optionalArgumentIndex;
            gooObject.rotation_surface_plane_typeSpecified = DA.GetData("Surface Plane Type", ref rotationSurfacePlaneType);

            int memberHingeStart = optionalArgumentIndex;
            gooObject.member_hinge_startSpecified = DA.GetData("Hinge Start", ref memberHingeStart);

            int memberHingeEnd = optionalArgumentIndex;
            gooObject.member_hinge_endSpecified = DA.GetData("Hinge End", ref memberHingeEnd);

            int memberEccentricityStart = optionalArgumentIndex;
            gooObject.member_eccentricity_startSpecified = DA.GetData("Eccentricity Start", ref memberEccentricityStart);

            int memberEccentricityEnd = optionalArgumentIndex;
            gooObject.member_eccentricity_endSpecified = DA.GetData("Eccentricity End", ref memberEccentricityEnd);

            int memberNonlinearity = optionalArgumentIndex;
            gooObject.member_nonlinearitySpecified = DA.GetData("Member Nonlinearity", ref memberNonlinearity);

            int memberTypeDefinableStiffness = optionalArgumentIndex;
            gooObject.member_type_definable_stiffnessSpecified = DA.GetData("Member definable stiffness", ref memberTypeDefinableStiffness);

            // An empty comment input leaves the comment as string.Empty with commentSpecified
            // false.
            string comment = string.Empty;
            gooObject.commentSpecified = DA.GetData("Comment", ref comment);

            int steelEffectiveLengths = optionalArgumentIndex;
            gooObject.steel_effective_lengthsSpecified = DA.GetData("Steel Eff. Length No.", ref steelEffectiveLengths);

            int steelBoundaryConditions = optionalArgumentIndex;
            gooObject.steel_boundary_conditionsSpecified = DA.GetData("Steel Bound. Cond. No.", ref steelBoundaryConditions);

            int steelDesignULSConfig = optionalArgumentIndex;
            gooObject.member_steel_design_uls_configurationSpecified = DA.GetData("Steel ULS Cfg No.", ref steelDesignULSConfig);

            int aluminumEffectiveLengths = optionalArgumentIndex;
            gooObject.aluminum_effective_lengthsSpecified = DA.GetData("Aluminum Eff. Length No.", ref aluminumEffectiveLengths);

            int aluminumDesignULSConfig = optionalArgumentIndex;
            gooObject.member_aluminum_design_uls_configurationSpecified = DA.GetData("Aluminum ULS Cfg No.", ref aluminumDesignULSConfig);

            int stressStrainConfig = optionalArgumentIndex;
            gooObject.stress_analysis_configurationSpecified = DA.GetData("Stress-Strain Cfg No.", ref stressStrainConfig);

            int timberEffectiveLengths = optionalArgumentIndex;
            gooObject.timber_effective_lengthsSpecified = DA.GetData("Timber Eff. Length No.", ref timberEffectiveLengths);

            int timberServiceClass = optionalArgumentIndex;
            gooObject.timber_service_classSpecified = DA.GetData("Timber Service Class No.", ref timberServiceClass);

            int timberServiceConditions = optionalArgumentIndex;
            gooObject.timber_service_conditionsSpecified = DA.GetData("Timber Service Cond. No.", ref timberServiceConditions);

            int timberMoistureClass = optionalArgumentIndex;
            gooObject.timber_moisture_classSpecified = DA.GetData("Timber Moisture Class No.", ref timberMoistureClass);

            int timberDesignULSConfig = optionalArgumentIndex;
            gooObject.member_timber_design_uls_configurationSpecified = DA.GetData("Timber ULS Cfg No.", ref timberDesignULSConfig);

            // All reads finish before any assignment, and the assignments do not check the
            // Specified flags. Consumers must rely on those flags, not on the stored values, to
            // tell whether a field was given.
            gooObject.no = memberNo;
            // The raw integer is cast straight to the enum. C# allows this for any int, so no
            // range check happens here; an absent input gives the enum value 0.
            gooObject.cross_section_distribution_type = (Zennefen.WS.Rfem6.Model.member_cross_section_distribution_type)crossSectionDistributionType;
            gooObject.cross_section_start = crossSectionStart;
            gooObject.cross_section_end = crossSectionEnd;
            gooObject.line = line;
            // Same unchecked cast as above, here to the member-type enum.
            gooObject.type = (Zennefen.WS.Rfem6.Model.member_type)type;
            gooObject.rotation_specification_type = (Zennefen.WS.Rfem6.Model.member_rotation_specification_type)rotationSpecificationType;
            gooObject.rotation_angle = rotationAngle;
            gooObject.rotation_help_node = rotationHelpNode;
            gooObject.rotation_plane_type = (Zennefen.WS.Rfem6.Model.member_rotation_plane_type)rotationPlaneType;
            gooObject.rotation_surface = rotationSurface;
            // The last of the five enum casts, each matching an input that received a value list
            // in SetInput.
            gooObject.rotation_surface_plane_type = (Zennefen.WS.Rfem6.Model.member_rotation_surface_plane_type)rotationSurfacePlaneType;
            gooObject.member_hinge_start = memberHingeStart;
            gooObject.member_hinge_end = memberHingeEnd;
            gooObject.member_eccentricity_start = memberEccentricityStart;
            gooObject.member_eccentricity_end = memberEccentricityEnd;
            gooObject.member_nonlinearity = memberNonlinearity;
            gooObject.member_type_definable_stiffness = memberTypeDefinableStiffness;
            gooObject.comment = comment;
            gooObject.steel_effective_lengths = steelEffectiveLengths;
            gooObject.steel_boundary_conditions = steelBoundaryConditions;
            gooObject.member_steel_design_uls_configuration = steelDesignULSConfig;
            gooObject.aluminum_effective_lengths = aluminumEffectiveLengths;
            gooObject.member_aluminum_design_uls_configuration = aluminumDesignULSConfig;
            gooObject.stress_analysis_configuration = stressStrainConfig;
            gooObject.timber_effective_lengths = timberEffectiveLengths;
            gooObject.timber_service_class = timberServiceClass;
            gooObject.timber_service_conditions = timberServiceConditions;
            gooObject.timber_moisture_class = timberMoistureClass;
            gooObject.member_timber_design_uls_configuration = timberDesignULSConfig;
        }
    }
}
