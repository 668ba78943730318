/*
 * Defines the "Extract" mode of a member component, the reverse of "Assemble". It declares one
 * evaluation unit that takes a generic "Member" object. It exposes 31 outputs with the same names,
 * order and descriptions as the Assemble inputs. PerformAutomaticRead writes each Goo_Member field
 * to the output of the same name.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// One mode of a multi-mode component; it mirrors OldSubComponent_Member_Assemble with inputs
    /// and outputs swapped.
    /// </summary>
    public class OldSubComponent_Member_Extract : SubComponent
    {
        #region Methods
        /// <summary>
        /// Used as the unit name in registerEvaluationUnits.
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
        /// Creates and registers the unit, then adds its input and outputs to that same unit.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new EvaluationUnit(
                name(),
                display_name(),
                "Extract Member.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        /// <summary>
        /// Nothing is done when the component loads.
        /// </summary>
        public override void OnComponentLoaded()
        {

        }

        /// <summary>
        /// The single input, the member to take apart. Unlike in Assemble, it is not marked
        /// optional here.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(
                new Param_GenericObject(),
                "Member",
                "Member",
                "RFEM Member", GH_ParamAccess.item);
        }

        /// <summary>
        /// Outputs are registered in the same order as the Assemble inputs. They carry no value
        /// lists and no "More"/"Design" grouping, so every value appears as a plain number or
        /// string.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            // The curve output. PerformAutomaticRead never sets it.
            unit.RegisterOutputParam(
                new Param_Curve(),
                "GH Line",
                "GH Line",
                "", GH_ParamAccess.item);

            // Each output name must match a string in PerformAutomaticRead exactly, because values
            // are assigned by name.
            unit.RegisterOutputParam(
                new Param_Integer(),
                "Member No.",
                "No.",
                "Optional index number", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Section Distribution",
                "Distr",
                "Optional setting to define tapered members (value list). Note: Only uniform and linear are supported ", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Section Start",
                "Sec Start",
                "Index number of section at member start", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Section End",
                "Sec End",
                "Index number of section at member end", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Line No.",
                "Line No.",
                "Index number of lines the member properties should be assigned to as alternative to GH Line-Input", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Member Type",
                "Type",
                "Optional member type definition (Value List) Note: Rib is not supported.", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Rotation Type",
                "R-Type",
                "Optional setting for rotation of member (Value List)", GH_ParamAccess.item);

            // Number output for the rotation angle, the only floating-point output.
            unit.RegisterOutputParam(
                new Param_Number(),
                "Rotation Angle",
                "β",
                "Optional rotation angle β in [rad]", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Rotation Node No.",
                "Node No.",
                "Alternative rotation option via help node", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "In Plane",
                "In Plane",
                "Optional plane for rotation type help node (Value List)", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Rotation Surface No.",
                "Surf No.",
                "Optional rotation option via surface", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Surface Plane Type",
                "Surf In Plane",
                "Optional plane for rotation type via surface (Value List)", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Hinge Start",
                "Hinge Start",
                "Optional index number of hinge at start of member", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Hinge End",
                "Hinge End",
                "Optional index number of hinge at end of member", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Eccentricity Start",
                "Ecc Start",
                "Optional index number of eccentricity at end of member", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Eccentricity End",
                "Ecc End",
                "Optional index number of eccentricity at start of member", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Member Nonlinearity",
                "Nonlinearity",
                "Optional index number of the nonlinearity type", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Member definable stiffness",
                "Mem Stiffn",
                "Optional input for \"Member Definable Stiffness\" component", GH_ParamAccess.item);

            // The only string output.
            unit.RegisterOutputParam(
                new Param_String(),
                "Comment",
                "Comment",
                "Optional comment", GH_ParamAccess.item);

            // Start of the design outputs, which match Assemble inputs 20 to 30.
            unit.RegisterOutputParam(
                new Param_Integer(),
                "Steel Eff. Length No.",
                "S Eff. L. No.",
                "Optional index number of the effective length type for the Steel Design", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Steel Bound. Cond. No.",
                "S Bound. No.",
                "Optional index number of the boundary condition type for the Steel Design", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Steel ULS Cfg No.",
                "S ULS Cfg No.",
                "Optional index number of the ULS configuration for the Steel Design", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Aluminum Eff. Length No.",
                "A Eff. L. No.",
                "Optional index number of the effective length type for the Aluminum Design", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Aluminum ULS Cfg No.",
                "A ULS Cfg No.",
                "Optional index number of the ULS configuration for the Aluminum Design", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Stress-Strain Cfg No.",
                "Stress Cfg No.",
                "Optional index number of the stress strain analysis design add-on configuration", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Timber Eff. Length No.",
                "T Eff. L. No.",
                "Optional index number of the effective length type for the Timber Design", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Timber Service Class No.",
                "T Serv. Cl. No.",
                "Optional index number of the service class type for the Timber Design (acc. EN 1995)", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Timber Service Cond. No.",
                "T Serv. Co. No.",
                "Optional index number of the service condition type for the Timber Design (acc. CSA & NDS)", GH_ParamAccess.item);

            unit.RegisterOutputParam(
                new Param_Integer(),
                "Timber Moisture Class No.",
                "T Moist. Cl. No.",
                "Optional index number of the moisture class type for the Timber Design (acc. SIA)", GH_ParamAccess.item);

            // The last output.
            unit.RegisterOutputParam(
                new Param_Integer(),
                "Timber ULS Cfg No.",
                "T ULS Cfg No.",
                "Optional index number of the ULS configuration for the Timber Design", GH_ParamAccess.item);

        }
        #endregion

        /// <summary>
        /// Writes each member field except the geometry to the output of the same name. The
        /// Specified flags are not consulted, so a field never given on the Assemble side still
        /// outputs its stored default, such as 0.
        /// </summary>
        private static void PerformAutomaticRead(
            IGH_DataAccess DA, Goo_Member gooObject)
        {
            DA.SetData("Member No.", gooObject.no);
            // The enum-typed fields are passed to SetData as they are, not converted to int first.
            // Whatever integer reaches the output comes from SetData's own conversion.
            DA.SetData("Section Distribution", gooObject.cross_section_distribution_type);
            DA.SetData("Section Start", gooObject.cross_section_start);
            DA.SetData("Section End", gooObject.cross_section_end);
            DA.SetData("Line No.", gooObject.line);
            DA.SetData("Member Type", gooObject.type);
            DA.SetData("Rotation Type", gooObject.rotation_specification_type);
            DA.SetData("Rotation Angle", gooObject.rotation_angle);
            DA.SetData("Rotation Node No.", gooObject.rotation_help_node);
            DA.SetData("In Plane", gooObject.rotation_plane_type);
            DA.SetData("Rotation Surface No.", gooObject.rotation_surface);
            DA.SetData("Surface Plane Type", gooObject.rotation_surface_plane_type);
            DA.SetData("Hinge Start", gooObject.member_hinge_start);
            DA.SetData("Hinge End", gooObject.member_hinge_end);
            DA.SetData("Eccentricity Start", gooObject.member_eccentricity_start);
            DA.SetData("Eccentricity End", gooObject.member_eccentricity_end);
            DA.SetData("Member Nonlinearity", gooObject.member_nonlinearity);
            DA.SetData("Member definable stiffness", gooObject.member_type_definable_stiffness);
            // The comment is output as stored; after Assemble with no comment input, that is
            // string.Empty.
            DA.SetData("Comment", gooObject.comment);
            DA.SetData("Steel Eff. Length No.", gooObject.steel_effective_lengths);
            DA.SetData("Steel Bound. Cond. No.", gooObject.steel_boundary_conditions);
            DA.SetData("Steel ULS Cfg No.", gooObject.member_steel_design_uls_configuration);
            DA.SetData("Aluminum Eff. Length No.", gooObject.aluminum_effective_lengths);
            DA.SetData("Aluminum ULS Cfg No.", gooObject.member_aluminum_design_uls_configuration);
            DA.SetData("Stress-Strain Cfg No.", gooObject.stress_analysis_configuration);
            DA.SetData("Timber Eff. Length No.", gooObject.timber_effective_lengths);
            DA.SetData("Timber Service Class No.", gooObject.timber_service_class);
            DA.SetData("Timber Service Cond. No.", gooObject.timber_service_conditions);
            DA.SetData("Timber Moisture Class No.", gooObject.timber_moisture_class);
            // The last of 30 SetData calls; together they cover every output except GH Line.
            DA.SetData("Timber ULS Cfg No.", gooObject.member_timber_design_uls_configuration);

        }

    }
}
