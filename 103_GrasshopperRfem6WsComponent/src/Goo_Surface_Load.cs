/*
 * Wraps one surface load as Grasshopper data. Each load setting is a flat property, and each has a
 * bool partner of the same name with a Specified suffix; the types not built into C# come from the
 * imported RFEM model namespace. Duplicate builds a fresh instance by copying every value and flag
 * pair. CastTo lets the wrapper stand in for an integer by handing out its no, and the other
 * overrides return fixed text or a constant validity. A second class holds the rows of the
 * varying_load_parameters array in the same value-and-flag style.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
using Rhino;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Derives from GH_Goo&lt;object&gt; and implements IRfemGoo. Nothing here sets the base value,
    /// so every setting lives only in the properties below.
    /// </summary>
    public  class Goo_Surface_Load : GH_Goo<object>, IRfemGoo
    {

        /// <summary>
        /// no is the only value CastTo reads. It is an int, so an instance whose no was never set
        /// casts to 0.
        /// </summary>
        public  int no { get; set; }
        public  int load_case { get; set; }
        /// <summary>
        /// surfaces is an array reference that stays null until assigned. Duplicate hands the same
        /// array to the copy, so changing an element through either instance shows in both.
        /// </summary>
        public  int[] surfaces { get; set; }
        /// <summary>
        /// load_type, load_distribution and load_direction use types from the model namespace, and
        /// Duplicate copies each with a plain assignment.
        /// </summary>
        public  surface_load_load_type load_type { get; set; }
        public  surface_load_load_distribution load_distribution { get; set; }
        /// <summary>
        /// coordinate_system is held as a string, not a number, and is null when never set.
        /// </summary>
        public  string coordinate_system { get; set; }
        public  surface_load_load_direction load_direction { get; set; }
        public  double uniform_magnitude { get; set; }
        public  double magnitude_1 { get; set; }
        public  double magnitude_2 { get; set; }
        public  double magnitude_3 { get; set; }
        /// <summary>
        /// node_1 to node_3 are plain ints that default to 0 and are copied outright by Duplicate.
        /// </summary>
        public  int node_1 { get; set; }
        public  int node_2 { get; set; }
        public  int node_3 { get; set; }
        public  double uniform_magnitude_t_c { get; set; }
        public  double uniform_magnitude_delta_t { get; set; }
        public  surface_load_form_finding_calculation_method form_finding_calculation_method { get; set; }
        public  surface_load_form_finding_definition form_finding_definition { get; set; }
        public  double magnitude_uniform_force_x { get; set; }
        public  double magnitude_uniform_force_y { get; set; }
        public  double magnitude_uniform_stress_x { get; set; }
        public  double magnitude_uniform_stress_y { get; set; }
        public  double magnitude_force_r { get; set; }
        public  double magnitude_force_t { get; set; }
        public  double magnitude_stress_r { get; set; }
        public  double magnitude_stress_t { get; set; }
        /// <summary>
        /// The axis is given by a type and two points stored as six separate doubles, p1 and p2
        /// each split into x, y and z. There is no point or vector type here.
        /// </summary>
        public  surface_load_axis_definition_type axis_definition_type { get; set; }
        public  double axis_definition_p1_x { get; set; }
        public  double axis_definition_p1_y { get; set; }
        public  double axis_definition_p1_z { get; set; }
        public  double axis_definition_p2_x { get; set; }
        public  double axis_definition_p2_y { get; set; }
        public  double axis_definition_p2_z { get; set; }
        /// <summary>
        /// Array of the second class below. Duplicate copies only this reference, not the row
        /// objects, so both instances point at the same rows.
        /// </summary>
        public  Goo_Surface_Load_Varying_Load_Parameters[] varying_load_parameters { get; set; }
        public  string comment { get; set; }
        /// <summary>
        /// Each value above has a bool here named with a Specified suffix. The two are separate
        /// properties, so setting a value leaves its flag false until the flag is set too.
        /// </summary>
        public  bool noSpecified { get; set; }
        public  bool load_caseSpecified { get; set; }
        public  bool surfacesSpecified { get; set; }
        public  bool load_typeSpecified { get; set; }
        public  bool load_distributionSpecified { get; set; }
        public  bool coordinate_systemSpecified { get; set; }
        public  bool load_directionSpecified { get; set; }
        public  bool uniform_magnitudeSpecified { get; set; }
        public  bool magnitude_1Specified { get; set; }
        public  bool magnitude_2Specified { get; set; }
        public  bool magnitude_3Specified { get; set; }
        public  bool node_1Specified { get; set; }
        public  bool node_2Specified { get; set; }
        public  bool node_3Specified { get; set; }
        public  bool uniform_magnitude_t_cSpecified { get; set; }
        public  bool uniform_magnitude_delta_tSpecified { get; set; }
        public  bool form_finding_calculation_methodSpecified { get; set; }
        public  bool form_finding_definitionSpecified { get; set; }
        public  bool magnitude_uniform_force_xSpecified { get; set; }
        public  bool magnitude_uniform_force_ySpecified { get; set; }
        public  bool magnitude_uniform_stress_xSpecified { get; set; }
        public  bool magnitude_uniform_stress_ySpecified { get; set; }
        public  bool magnitude_force_rSpecified { get; set; }
        public  bool magnitude_force_tSpecified { get; set; }
        public  bool magnitude_stress_rSpecified { get; set; }
        public  bool magnitude_stress_tSpecified { get; set; }
        public  bool axis_definition_typeSpecified { get; set; }
        public  bool axis_definition_p1_xSpecified { get; set; }
        public  bool axis_definition_p1_ySpecified { get; set; }
        public  bool axis_definition_p1_zSpecified { get; set; }
        public  bool axis_definition_p2_xSpecified { get; set; }
        public  bool axis_definition_p2_ySpecified { get; set; }
        public  bool axis_definition_p2_zSpecified { get; set; }
        public  bool varying_load_parametersSpecified { get; set; }
        public  bool commentSpecified { get; set; }

        /// <summary>
        /// TypeName and TypeDescription are fixed strings, the same for every instance whatever its
        /// settings.
        /// </summary>
        public override string TypeName => "RFEM Surface Load";

        public override string TypeDescription => "Generated RFEM Surface Load";

        /// <summary>
        /// IsValid is a constant true and IsValidWhyNot an empty string, so no setting, not even a
        /// null array, makes an instance report as invalid.
        /// </summary>
        public override bool IsValid => true;

        public override string IsValidWhyNot => String.Empty;

        /// <summary>
        /// Builds a new instance with an object initializer that assigns every property and its
        /// flag in pairs. Ints, doubles, bools and strings come across as they are, while surfaces
        /// and varying_load_parameters are shared references. A property added to the class must
        /// also be added here, or the copy falls back to that property's default value.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Surface_Load
            {
               no = no,
               noSpecified = noSpecified,
               load_case = load_case,
               load_caseSpecified = load_caseSpecified,
               surfaces = surfaces,
               surfacesSpecified = surfacesSpecified,
               load_type = load_type,
               load_typeSpecified = load_typeSpecified,
               load_distribution = load_distribution,
               load_distributionSpecified = load_distributionSpecified,
               coordinate_system = coordinate_system,
               coordinate_systemSpecified = coordinate_systemSpecified,
               load_direction = load_direction,
               load_directionSpecified = load_directionSpecified,
               uniform_magnitude = uniform_magnitude,
               uniform_magnitudeSpecified = uniform_magnitudeSpecified,
               magnitude_1 = magnitude_1,
               magnitude_1Specified = magnitude_1Specified,
               magnitude_2 = magnitude_2,
               magnitude_2Specified = magnitude_2Specified,
               magnitude_3 = magnitude_3,
               magnitude_3Specified = magnitude_3Specified,
               node_1 = node_1,
               node_1Specified = node_1Specified,
               node_2 = node_2,
               node_2Specified = node_2Specified,
               node_3 = node_3,
               node_3Specified = node_3Specified,
               uniform_magnitude_t_c = uniform_magnitude_t_c,
               uniform_magnitude_t_cSpecified = uniform_magnitude_t_cSpecified,
               uniform_magnitude_delta_t = uniform_magnitude_delta_t,
               uniform_magnitude_delta_tSpecified = uniform_magnitude_delta_tSpecified,
               form_finding_calculation_method = form_finding_calculation_method,
               form_finding_calculation_methodSpecified = form_finding_calculation_methodSpecified,
               form_finding_definition = form_finding_definition,
               form_finding_definitionSpecified = form_finding_definitionSpecified,
               magnitude_uniform_force_x = magnitude_uniform_force_x,
               magnitude_uniform_force_xSpecified = magnitude_uniform_force_xSpecified,
               magnitude_uniform_force_y = magnitude_uniform_force_y,
               magnitude_uniform_force_ySpecified = magnitude_uniform_force_ySpecified,
               magnitude_uniform_stress_x = magnitude_uniform_stress_x,
               magnitude_uniform_stress_xSpecified = magnitude_uniform_stress_xSpecified,
               magnitude_uniform_stress_y = magnitude_uniform_stress_y,
               magnitude_uniform_stress_ySpecified = magnitude_uniform_stress_ySpecified,
               magnitude_force_r = magnitude_force_r,
               magnitude_force_rSpecified = magnitude_force_rSpecified,
               magnitude_force_t = magnitude_force_t,
               magnitude_force_tSpecified = magnitude_force_tSpecified,
               magnitude_stress_r = magnitude_stress_r,
               magnitude_stress_rSpecified = magnitude_stress_rSpecified,
               magnitude_stress_t = magnitude_stress_t,
               magnitude_stress_tSpecified = magnitude_stress_tSpecified,
               axis_definition_type = axis_definition_type,
               axis_definition_typeSpecified = axis_definition_typeSpecified,
               axis_definition_p1_x = axis_definition_p1_x,
               axis_definition_p1_xSpecified = axis_definition_p1_xSpecified,
               axis_definition_p1_y = axis_definition_p1_y,
               axis_definition_p1_ySpecified = axis_definition_p1_ySpecified,
               axis_definition_p1_z = axis_definition_p1_z,
               axis_definition_p1_zSpecified = axis_definition_p1_zSpecified,
               axis_definition_p2_x = axis_definition_p2_x,
               axis_definition_p2_xSpecified = axis_definition_p2_xSpecified,
               axis_definition_p2_y = axis_definition_p2_y,
               axis_definition_p2_ySpecified = axis_definition_p2_ySpecified,
               axis_definition_p2_z = axis_definition_p2_z,
               axis_definition_p2_zSpecified = axis_definition_p2_zSpecified,
               varying_load_parameters = varying_load_parameters,
               varying_load_parametersSpecified = varying_load_parametersSpecified,
               comment = comment,
               commentSpecified = commentSpecified,
               };
        }

        /// <summary>
        /// Succeeds only when Q is int or GH_Integer, and in both cases yields no. For any other Q
        /// it returns false and leaves target as it was.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            Type t = typeof(Q);
            if ( t == typeof(int) || t == typeof(GH_Integer))
            {
                // no is boxed into an object first, so one variable can carry either the int or
                // the GH_Integer up to the cast to Q.
                object dummy = no;
                // Example: with no = 12, CastTo<GH_Integer> wraps 12 in a new GH_Integer, while
                // CastTo<int> keeps the boxed 12, which the cast below unboxes to the int 12.
                if (t == typeof(GH_Integer))
                    dummy = new GH_Integer( no );

                // The cast from object to Q holds because the branch above has matched Q to the
                // exact runtime type stored in dummy.
                target = (Q)dummy;
                return true;
            }
            return false;
        }


        /// <summary>
        /// Returns a fixed label that leaves out no and every other value, so two loads print the
        /// same.
        /// </summary>
        public override string ToString()
        {
          return "GH-RFEM-Goo RFEM Surface Load";
        }


    }

    /// <summary>
    /// Holds one row of varying_load_parameters in the same value-and-flag style. Unlike the class
    /// above, it does not implement IRfemGoo and has no CastTo override, so casting falls back to
    /// GH_Goo's own behaviour.
    /// </summary>
    public  class Goo_Surface_Load_Varying_Load_Parameters : GH_Goo<object>
    {

        /// <summary>
        /// distance, delta_distance and magnitude are doubles that default to 0, each with a
        /// Specified flag below.
        /// </summary>
        public  double distance { get; set; }
        public  double delta_distance { get; set; }
        public  double magnitude { get; set; }
        public  bool distanceSpecified { get; set; }
        public  bool delta_distanceSpecified { get; set; }
        public  bool magnitudeSpecified { get; set; }

        public override string TypeName => "RFEM Surface Load Varying Load Parameters";

        public override string TypeDescription => "Generated RFEM Surface Load Varying Load Parameters";

        /// <summary>
        /// Always reports valid, with an empty reason, whatever the three values hold.
        /// </summary>
        public override bool IsValid => true;

        public override string IsValidWhyNot => String.Empty;

        /// <summary>
        /// Copies the three values and their flags. All are value types, so the copy shares nothing
        /// with its source.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Surface_Load_Varying_Load_Parameters
            {
               distance = distance,
               distanceSpecified = distanceSpecified,
               delta_distance = delta_distance,
               delta_distanceSpecified = delta_distanceSpecified,
               magnitude = magnitude,
               magnitudeSpecified = magnitudeSpecified,
               };
        }

        /// <summary>
        /// Fixed label, identical for every row.
        /// </summary>
        public override string ToString()
        {
          return "GH-RFEM-Goo RFEM Surface Load Varying Load Parameters";
        }


    }

}
