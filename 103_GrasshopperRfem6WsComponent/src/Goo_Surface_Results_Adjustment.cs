/*
 * Wraps one surface results adjustment as Grasshopper data, holding its settings as flat
 * properties, each next to a bool flag with a Specified suffix. Positions and directions are
 * stored as Rhino Vector3d values. The other settings use ints, doubles, a string and types from
 * the imported model namespace. Duplicate makes a new instance from every value and flag, and
 * CastTo exposes no as an int or GH_Integer.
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
    public  class Goo_Surface_Results_Adjustment : GH_Goo<object>, IRfemGoo
    {

        public  int no { get; set; }
        /// <summary>
        /// surfaces is the only array here. It is null until set, and Duplicate gives the copy the
        /// same array rather than a new one.
        /// </summary>
        public  int[] surfaces { get; set; }
        public  surface_results_adjustment_shape shape { get; set; }
        /// <summary>
        /// dimension_1, dimension_2 and angular_rotation are plain doubles defaulting to 0. Nothing
        /// in this class checks their range.
        /// </summary>
        public  double dimension_1 { get; set; }
        public  double dimension_2 { get; set; }
        public  double angular_rotation { get; set; }
        /// <summary>
        /// Vector3d is a struct, so center_position and
        /// vector_of_projection_in_direction_coordinates are copied whole on assignment, and an
        /// unset one reads as the zero vector.
        /// </summary>
        public  Rhino.Geometry.Vector3d center_position { get; set; }
        public  surface_results_adjustment_adjustment_type_in_direction_u adjustment_type_in_direction_u { get; set; }
        public  surface_results_adjustment_adjustment_type_in_direction_v adjustment_type_in_direction_v { get; set; }
        public  surface_results_adjustment_projection_in_direction_type projection_in_direction_type { get; set; }
        public  Rhino.Geometry.Vector3d vector_of_projection_in_direction_coordinates { get; set; }
        public  string comment { get; set; }
        /// <summary>
        /// Flags are independent of their values. For example, assigning center_position leaves
        /// center_positionSpecified false until it is set as well.
        /// </summary>
        public  bool noSpecified { get; set; }
        public  bool surfacesSpecified { get; set; }
        public  bool shapeSpecified { get; set; }
        public  bool dimension_1Specified { get; set; }
        public  bool dimension_2Specified { get; set; }
        public  bool angular_rotationSpecified { get; set; }
        public  bool center_positionSpecified { get; set; }
        public  bool adjustment_type_in_direction_uSpecified { get; set; }
        public  bool adjustment_type_in_direction_vSpecified { get; set; }
        public  bool projection_in_direction_typeSpecified { get; set; }
        public  bool vector_of_projection_in_direction_coordinatesSpecified { get; set; }
        public  bool commentSpecified { get; set; }

        public override string TypeName => "RFEM Surface Results Adjustment";

        public override string TypeDescription => "Generated RFEM Surface Results Adjustment";

        /// <summary>
        /// Always true, so no combination of settings, flags or a null surfaces array is reported
        /// as invalid.
        /// </summary>
        public override bool IsValid => true;

        public override string IsValidWhyNot => String.Empty;

        /// <summary>
        /// Copies values and flags pair by pair. The vectors arrive as fresh struct copies, while
        /// the surfaces array stays shared with the source.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Surface_Results_Adjustment
            {
               no = no,
               noSpecified = noSpecified,
               surfaces = surfaces,
               surfacesSpecified = surfacesSpecified,
               shape = shape,
               shapeSpecified = shapeSpecified,
               dimension_1 = dimension_1,
               dimension_1Specified = dimension_1Specified,
               dimension_2 = dimension_2,
               dimension_2Specified = dimension_2Specified,
               angular_rotation = angular_rotation,
               angular_rotationSpecified = angular_rotationSpecified,
               center_position = center_position,
               center_positionSpecified = center_positionSpecified,
               adjustment_type_in_direction_u = adjustment_type_in_direction_u,
               adjustment_type_in_direction_uSpecified = adjustment_type_in_direction_uSpecified,
               adjustment_type_in_direction_v = adjustment_type_in_direction_v,
               adjustment_type_in_direction_vSpecified = adjustment_type_in_direction_vSpecified,
               projection_in_direction_type = projection_in_direction_type,
               projection_in_direction_typeSpecified = projection_in_direction_typeSpecified,
               vector_of_projection_in_direction_coordinates = vector_of_projection_in_direction_coordinates,
               vector_of_projection_in_direction_coordinatesSpecified = vector_of_projection_in_direction_coordinatesSpecified,
               comment = comment,
               commentSpecified = commentSpecified,
               };
        }

        /// <summary>
        /// Returns true with no for an int or GH_Integer target. For example, no = 2 yields 2 or a
        /// GH_Integer of 2, and any other Q returns false.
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
        /// Fixed label that leaves out no.
        /// </summary>
        public override string ToString()
        {
          return "GH-RFEM-Goo RFEM Surface Results Adjustment";
        }


    }

}
