/*
 * Wraps one surface thickness as Grasshopper data: its type, material number, uniform or per-node
 * thickness values, stiffness factors, plank widths and an array of layer rows. Each value has a
 * bool companion named with a Specified suffix. Duplicate rebuilds an instance from every value
 * and flag pair, and CastTo hands out no as an int or GH_Integer. Unlike the other labels here,
 * ToString appends no. A second class models each layer row and carries its own no but no matching
 * flag.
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
    /// Implements IRfemGoo on top of GH_Goo&lt;object&gt;. The values live only in the properties
    /// below, not in the base value.
    /// </summary>
    public  class Goo_Thickness : GH_Goo<object>, IRfemGoo
    {

        public  int no { get; set; }
        public  thickness_type type { get; set; }
        /// <summary>
        /// material is held as an int number, not an object, so Duplicate copies it by value.
        /// </summary>
        public  int material { get; set; }
        public  double uniform_thickness { get; set; }
        public  string comment { get; set; }
        /// <summary>
        /// thickness_1 to thickness_4 are doubles and node_1 to node_4 are ints, all defaulting to
        /// 0 until set.
        /// </summary>
        public  double thickness_1 { get; set; }
        public  double thickness_2 { get; set; }
        public  double thickness_3 { get; set; }
        public  double thickness_4 { get; set; }
        public  int node_1 { get; set; }
        public  int node_2 { get; set; }
        public  int node_3 { get; set; }
        public  int node_4 { get; set; }
        public  thickness_direction direction { get; set; }
        public  double thickness_circle_center { get; set; }
        public  double thickness_circle_line { get; set; }
        /// <summary>
        /// Several settings are themselves bools and still carry a Specified flag. A false value
        /// and an unset one are told apart only by that flag.
        /// </summary>
        public  bool stiffness_reduction_enabled { get; set; }
        /// <summary>
        /// Array of layer rows. Duplicate passes the same array, and so the same row objects, to
        /// the copy, so editing a row changes it for both.
        /// </summary>
        public  Goo_Thickness_Layers_Reference_Table[] layers_reference_table { get; set; }
        public  bool stiffness_reduction_elements_editing_enabled { get; set; }
        /// <summary>
        /// K33, K44, K55 and K88 are plain doubles, copied by value.
        /// </summary>
        public  double K33 { get; set; }
        public  double K44 { get; set; }
        public  double K55 { get; set; }
        public  double K88 { get; set; }
        public  bool is_enabled_design_of_failure { get; set; }
        public  double plank_width_bx { get; set; }
        public  double plank_width_by { get; set; }
        public  bool plank_width_including_gap_enabled { get; set; }
        public  double plank_width_including_gap_ex { get; set; }
        public  double plank_width_including_gap_ey { get; set; }
        /// <summary>
        /// The flags follow the same order as the values above, one for each, including the bool
        /// settings.
        /// </summary>
        public  bool noSpecified { get; set; }
        public  bool typeSpecified { get; set; }
        public  bool materialSpecified { get; set; }
        public  bool uniform_thicknessSpecified { get; set; }
        public  bool commentSpecified { get; set; }
        public  bool thickness_1Specified { get; set; }
        public  bool thickness_2Specified { get; set; }
        public  bool thickness_3Specified { get; set; }
        public  bool thickness_4Specified { get; set; }
        public  bool node_1Specified { get; set; }
        public  bool node_2Specified { get; set; }
        public  bool node_3Specified { get; set; }
        public  bool node_4Specified { get; set; }
        public  bool directionSpecified { get; set; }
        public  bool thickness_circle_centerSpecified { get; set; }
        public  bool thickness_circle_lineSpecified { get; set; }
        public  bool stiffness_reduction_enabledSpecified { get; set; }
        public  bool layers_reference_tableSpecified { get; set; }
        public  bool stiffness_reduction_elements_editing_enabledSpecified { get; set; }
        public  bool K33Specified { get; set; }
        public  bool K44Specified { get; set; }
        public  bool K55Specified { get; set; }
        public  bool K88Specified { get; set; }
        public  bool is_enabled_design_of_failureSpecified { get; set; }
        public  bool plank_width_bxSpecified { get; set; }
        public  bool plank_width_bySpecified { get; set; }
        public  bool plank_width_including_gap_enabledSpecified { get; set; }
        public  bool plank_width_including_gap_exSpecified { get; set; }
        public  bool plank_width_including_gap_eySpecified { get; set; }

        public override string TypeName => "RFEM Thickness";

        public override string TypeDescription => "Generated RFEM Thickness";

        /// <summary>
        /// Constant true, with an empty reason below, so even a null layers_reference_table is
        /// reported as valid.
        /// </summary>
        public override bool IsValid => true;

        public override string IsValidWhyNot => String.Empty;

        /// <summary>
        /// Assigns every value together with its flag. A property added above needs its own pair of
        /// lines here, or the copy keeps that property's default.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Thickness
            {
               no = no,
               noSpecified = noSpecified,
               type = type,
               typeSpecified = typeSpecified,
               material = material,
               materialSpecified = materialSpecified,
               uniform_thickness = uniform_thickness,
               uniform_thicknessSpecified = uniform_thicknessSpecified,
               comment = comment,
               commentSpecified = commentSpecified,
               thickness_1 = thickness_1,
               thickness_1Specified = thickness_1Specified,
               thickness_2 = thickness_2,
               thickness_2Specified = thickness_2Specified,
               thickness_3 = thickness_3,
               thickness_3Specified = thickness_3Specified,
               thickness_4 = thickness_4,
               thickness_4Specified = thickness_4Specified,
               node_1 = node_1,
               node_1Specified = node_1Specified,
               node_2 = node_2,
               node_2Specified = node_2Specified,
               node_3 = node_3,
               node_3Specified = node_3Specified,
               node_4 = node_4,
               node_4Specified = node_4Specified,
               direction = direction,
               directionSpecified = directionSpecified,
               thickness_circle_center = thickness_circle_center,
               thickness_circle_centerSpecified = thickness_circle_centerSpecified,
               thickness_circle_line = thickness_circle_line,
               thickness_circle_lineSpecified = thickness_circle_lineSpecified,
               stiffness_reduction_enabled = stiffness_reduction_enabled,
               stiffness_reduction_enabledSpecified = stiffness_reduction_enabledSpecified,
               layers_reference_table = layers_reference_table,
               layers_reference_tableSpecified = layers_reference_tableSpecified,
               stiffness_reduction_elements_editing_enabled = stiffness_reduction_elements_editing_enabled,
               stiffness_reduction_elements_editing_enabledSpecified = stiffness_reduction_elements_editing_enabledSpecified,
               K33 = K33,
               K33Specified = K33Specified,
               K44 = K44,
               K44Specified = K44Specified,
               K55 = K55,
               K55Specified = K55Specified,
               K88 = K88,
               K88Specified = K88Specified,
               is_enabled_design_of_failure = is_enabled_design_of_failure,
               is_enabled_design_of_failureSpecified = is_enabled_design_of_failureSpecified,
               plank_width_bx = plank_width_bx,
               plank_width_bxSpecified = plank_width_bxSpecified,
               plank_width_by = plank_width_by,
               plank_width_bySpecified = plank_width_bySpecified,
               plank_width_including_gap_enabled = plank_width_including_gap_enabled,
               plank_width_including_gap_enabledSpecified = plank_width_including_gap_enabledSpecified,
               plank_width_including_gap_ex = plank_width_including_gap_ex,
               plank_width_including_gap_exSpecified = plank_width_including_gap_exSpecified,
               plank_width_including_gap_ey = plank_width_including_gap_ey,
               plank_width_including_gap_eySpecified = plank_width_including_gap_eySpecified,
               };
        }

        /// <summary>
        /// Returns no for an int or GH_Integer target, boxing it first so one variable serves both
        /// cases. Every other Q returns false.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            Type t = typeof(Q);
            if ( t == typeof(int) || t == typeof(GH_Integer))
            {
                object dummy = no;
                if (t == typeof(GH_Integer))
                    dummy = new GH_Integer( no );

                target = (Q)dummy;
                return true;
            }
            return false;
        }


        public override string ToString()
        {
          // Example: no = 3 gives "GH-RFEM-Goo RFEM Thickness no=3", so thicknesses with different
          // numbers print differently.
          return "GH-RFEM-Goo RFEM Thickness no=" + no.ToString();
        }


    }

    /// <summary>
    /// One row of layers_reference_table. It does not implement IRfemGoo, but unlike the
    /// varying-load row it overrides CastTo.
    /// </summary>
    public  class Goo_Thickness_Layers_Reference_Table : GH_Goo<object>
    {

        /// <summary>
        /// thickness_type_or_id is a string and is null when unset. The other row values are value
        /// types.
        /// </summary>
        public  string thickness_type_or_id { get; set; }
        public  int material { get; set; }
        public  double thickness { get; set; }
        public  double angle { get; set; }
        public  string comment { get; set; }
        public  bool thickness_type_or_idSpecified { get; set; }
        public  bool materialSpecified { get; set; }
        public  bool thicknessSpecified { get; set; }
        public  bool angleSpecified { get; set; }
        public  bool commentSpecified { get; set; }

        public override string TypeName => "RFEM Thickness Layers Reference Table";

        public override string TypeDescription => "Generated RFEM Thickness Layers Reference Table";

        public override bool IsValid => true;

        public override string IsValidWhyNot => String.Empty;

        /// <summary>
        /// no is declared among the overrides and, unlike every other property in this class, has
        /// no Specified flag. Duplicate copies it and CastTo reads it.
        /// </summary>
        public int no { get; set; }
        /// <summary>
        /// Copies no and the five value and flag pairs. All are value types or strings, so the copy
        /// is independent of its source.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Thickness_Layers_Reference_Table
            {
               no = no,
               thickness_type_or_id = thickness_type_or_id,
               thickness_type_or_idSpecified = thickness_type_or_idSpecified,
               material = material,
               materialSpecified = materialSpecified,
               thickness = thickness,
               thicknessSpecified = thicknessSpecified,
               angle = angle,
               angleSpecified = angleSpecified,
               comment = comment,
               commentSpecified = commentSpecified,
               };
        }

        /// <summary>
        /// Example: no = 1 gives the int 1 or a GH_Integer of 1. Any other target type returns
        /// false.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            Type t = typeof(Q);
            if ( t == typeof(int) || t == typeof(GH_Integer))
            {
                object dummy = no;
                if (t == typeof(GH_Integer))
                    dummy = new GH_Integer( no );

                target = (Q)dummy;
                return true;
            }
            return false;
        }


        /// <summary>
        /// Fixed label without no, unlike Goo_Thickness, so rows cannot be told apart by this text.
        /// </summary>
        public override string ToString()
        {
          return "GH-RFEM-Goo RFEM Thickness Layers Reference Table";
        }


    }

}
