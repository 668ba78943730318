/*
 * Builds the Extract mode of the member component, the reverse of Assemble. One evaluation unit
 * takes a single generic Member input and exposes 31 outputs with the same names, nicknames, types
 * and order as Assemble's inputs. registerEvaluationUnits registers the unit and then lets
 * SetInput and SetOutput fill it. PerformAutomaticRead copies fields of a Goo_Member to outputs
 * that it finds by name, so each name string there must match one registered in SetOutput.
 */
using System.Collections.Generic;
using Zennefen.WS.Rfem6.Application;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
using Parametric_FEM_Toolbox.UIWidgets;
using static GrasshopperRfem6WsComponent.Goo_Member;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// One mode of a SubComponent, paired with the Assemble mode so that a member can be taken
    /// apart into the same fields it was built from.
    /// </summary>
    public class SubComponent_Member_Extract : SubComponent
    {
        /// <summary>
        /// Passed as the first EvaluationUnit argument, so it is the key this mode is registered
        /// under.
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
        /// Registers the unit first and then adds its single input and its outputs to that same
        /// unit.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new EvaluationUnit(
                name(),
                display_name(),
                "Extract Member.");
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }
        public override void OnComponentLoaded()
        {
            // Does nothing
        }

        /// <summary>
        /// A single generic input; the member arrives as an untyped Grasshopper object.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Member", "Member", "RFEM Member");
        }

        /// <summary>
        /// Outputs follow Assemble's input list one for one: 0 GH Line through 30 Timber ULS Cfg
        /// No. Keeping both lists in the same order and with the same names keeps the two modes
        /// symmetric.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            // Output 0, the curve; PerformAutomaticRead never writes it.
            unit.RegisterOutputParam(new Param_Curve(), "GH Line", "GH Line", "");
            unit.RegisterOutputParam(new Param_Integer(),    "Member No.",                   "No.",                  "Optional index number");
            unit.RegisterOutputParam(new Param_Integer(),    "Section Distribution",         "Distr",                "Optional setting to define tapered members (value list). Note: Only uniform and linear are supported ");
            unit.RegisterOutputParam(new Param_Integer(),    "Section Start",                "Sec Start",            "Index number of section at member start");
            unit.RegisterOutputParam(new Param_Integer(),    "Section End",                  "Sec End",              "Index number of section at member end");
            unit.RegisterOutputParam(new Param_Integer(),    "Line No.",                     "Line No.",             "Index number of lines the member properties should be assigned to as alternative to GH Line-Input");
            unit.RegisterOutputParam(new Param_Integer(),    "Member Type",                  "Type",                 "Optional member type definition (Value List) Note: Rib is not supported.");
            unit.RegisterOutputParam(new Param_Integer(),    "Rotation Type",                "R-Type",               "Optional setting for rotation of member (Value List)");
            // The only Param_Number output, carrying the double rotation_angle; the other numeric
            // outputs are integers.
            unit.RegisterOutputParam(new Param_Number(),     "Rotation Angle",               "β",                    "Optional rotation angle β in [rad]");
            unit.RegisterOutputParam(new Param_Integer(),    "Rotation Node No.",            "Node No.",             "Alternative rotation option via help node");
            unit.RegisterOutputParam(new Param_Integer(),    "In Plane",                     "In Plane",             "Optional plane for rotation type help node (Value List)");
            unit.RegisterOutputParam(new Param_Integer(),    "Rotation Surface No.",         "Surf No.",             "Optional rotation option via surface");
            unit.RegisterOutputParam(new Param_Integer(),    "Surface Plane Type",           "Surf In Plane",        "Optional plane for rotation type via surface (Value List)");
            unit.RegisterOutputParam(new Param_Integer(),    "Hinge Start",                  "Hinge Start",          "Optional index number of hinge at start of member");
            unit.RegisterOutputParam(new Param_Integer(),    "Hinge End",                    "Hinge End",            "Optional index number of hinge at end of member");
            unit.RegisterOutputParam(new Param_Integer(),    "Eccentricity Start",           "Ecc Start",            "Optional index number of eccentricity at end of member");
            unit.RegisterOutputParam(new Param_Integer(),    "Eccentricity End",             "Ecc End",              "Optional index number of eccentricity at start of member");
            unit.RegisterOutputParam(new Param_Integer(),    "Member Nonlinearity",          "Nonlinearity",         "Optional index number of the nonlinearity type");
            unit.RegisterOutputParam(new Param_Integer(),    "Member definable stiffness",   "Mem Stiffn",           "Optional input for \"Member Definable Stiffness\" component");
            // The only Param_String output, fed from the comment field.
            unit.RegisterOutputParam(new Param_String(),     "Comment",                      "Comment",              "Optional comment");    
            // Outputs 20 to 30 are the design settings, in the same order as Assemble's "Design"
            // inputs.
            unit.RegisterOutputParam(new Param_Integer(),    "Steel Eff. Length No.",        "S Eff. L. No.",        "Optional index number of the effective length type for the Steel Design");
            unit.RegisterOutputParam(new Param_Integer(),    "Steel Bound. Cond. No.",       "S Bound. No.",         "Optional index number of the boundary condition type for the Steel Design");
            unit.RegisterOutputParam(new Param_Integer(),    "Steel ULS Cfg No.",            "S ULS Cfg No.",        "Optional index number of the ULS configuration for the Steel Design");
            unit.RegisterOutputParam(new Param_Integer(),    "Aluminum Eff. Length No.",     "A Eff. L. No.",        "Optional index number of the effective length type for the Aluminum Design");
            unit.RegisterOutputParam(new Param_Integer(),    "Aluminum ULS Cfg No.",         "A ULS Cfg No.",        "Optional index number of the ULS configuration for the Aluminum Design");
            unit.RegisterOutputParam(new Param_Integer(),    "Stress-Strain Cfg No.",        "Stress Cfg No.",       "Optional index number of the stress strain analysis design add-on configuration");
            unit.RegisterOutputParam(new Param_Integer(),    "Timber Eff. Length No.",       "T Eff. L. No.",        "Optional index number of the effective length type for the Timber Design");
            unit.RegisterOutputParam(new Param_Integer(),    "Timber Service Class No.",     "T Serv. Cl. No.",      "Optional index number of the service class type for the Timber Design (acc. EN 1995)");
            unit.RegisterOutputParam(new Param_Integer(),    "Timber Service Cond. No.",     "T Serv. Co. No.",      "Optional index number of the service condition type for the Timber Design (acc. CSA & NDS)");
            unit.RegisterOutputParam(new Param_Integer(),    "Timber Moisture Class No.",    "T Moist. Cl. No.",     "Optional index number of the moisture class type for the Timber Design (acc. SIA)");
            unit.RegisterOutputParam(new Param_Integer(),    "Timber ULS Cfg No.",           "T ULS Cfg No.",        "Optional index number of the ULS configuration for the Timber Design");            
        }

        /// <summary>
        /// Method to automatically take the data of the goo object and assign it to the outputs.
        /// </summary>
        /// <param name="DA">The Grasshopper Data Access.</param>
        /// <param name="gooObject">The goo object to take the data from.</param>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member gooObject)
        {
            // SET OUTPUT PARAMETERS
            DA.SetData("Member No.",                    gooObject.no);
            DA.SetData("Section Distribution",          gooObject.cross_section_distribution_type);
            DA.SetData("Section Start",                 gooObject.cross_section_start);
            DA.SetData("Section End",                   gooObject.cross_section_end);
            // Specified flags are not consulted, so an unspecified field is output with whatever
            // value it holds; after Assemble received no Line No., that value is 0.
            DA.SetData("Line No.",                      gooObject.line);
            DA.SetData("Member Type",                   gooObject.type);
            DA.SetData("Rotation Type",                 gooObject.rotation_specification_type);
            // The double angle goes to the one Param_Number output.
            DA.SetData("Rotation Angle",                gooObject.rotation_angle);
            DA.SetData("Rotation Node No.",             gooObject.rotation_help_node);
            DA.SetData("In Plane",                      gooObject.rotation_plane_type);
            DA.SetData("Rotation Surface No.",          gooObject.rotation_surface);
            DA.SetData("Surface Plane Type",            gooObject.rotation_surface_plane_type);
            DA.SetData("Hinge Start",                   gooObject.member_hinge_start);
            DA.SetData("Hinge End",                     gooObject.member_hinge_end);
            DA.SetData("Eccentricity Start",            gooObject.member_eccentricity_start);
            DA.SetData("Eccentricity End",              gooObject.member_eccentricity_end);
            DA.SetData("Member Nonlinearity",           gooObject.member_nonlinearity);
            DA.SetData("Member definable stiffness",    gooObject.member_type_definable_stiffness);
            // After an Assemble with no Comment input, this outputs the empty string.
            DA.SetData("Comment",                       gooObject.comment);
            DA.SetData("Steel Eff. Length No.",         gooObject.steel_effective_lengths);
            DA.SetData("Steel Bound. Cond. No.",        gooObject.steel_boundary_conditions);
            DA.SetData("Steel ULS Cfg No.",             gooObject.member_steel_design_uls_configuration);
            DA.SetData("Aluminum Eff. Length No.",      gooObject.aluminum_effective_lengths);
            DA.SetData("Aluminum ULS Cfg No.",          gooObject.member_aluminum_design_uls_configuration);
            DA.SetData("Stress-Strain Cfg No.",         gooObject.stress_analysis_configuration);
            DA.SetData("Timber Eff. Length No.",        gooObject.timber_effective_lengths);
            DA.SetData("Timber Service Class No.",      gooObject.timber_service_class);
            DA.SetData("Timber Service Cond. No.",      gooObject.timber_service_conditions);
            DA.SetData("Timber Moisture Class No.",     gooObject.timber_moisture_class);
            // The last output, index 30; the GH Line output at index 0 is left unset by this
            // method.
            DA.SetData("Timber ULS Cfg No.",            gooObject.member_timber_design_uls_configuration);
        }
    }
}
