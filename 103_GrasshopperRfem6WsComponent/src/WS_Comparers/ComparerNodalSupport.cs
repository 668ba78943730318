/*
 * Decides whether two nodal supports have matching restraint, spring, nonlinearity, friction,
 * specific-direction and comment settings, so that hash-based collections can treat equal supports
 * as one.
 */
using System.Collections.Generic;
using Zennefen.WS.Rfem6.Model;

namespace GrasshopperRfem6WsComponent.WS_Comparers
{
  public class ComparerNodalSupport : IEqualityComparer<nodal_support>
  {
    public bool Equals(nodal_support x, nodal_support y)
    {
      // Unlike the line-support comparer, this one does not compare coordinate_system or
      // x_axis_rotation. Instead it compares the specific-direction group: the enabled flag, its
      // type, the axis sequence, three rotation angles, the directed-to-node axes and nodes, and
      // the parallel line and member. This keeps supports with different orientations distinct.
      // Any listed field that differs returns false, and unlisted fields never affect the result.
      if (x.rotational_restraint_x != y.rotational_restraint_x
        || x.rotational_restraint_y != y.rotational_restraint_y
        || x.rotational_restraint_z != y.rotational_restraint_z
        || x.spring_x != y.spring_x
        || x.spring_y != y.spring_y
        || x.spring_z != y.spring_z
        || x.spring_x_nonlinearity != y.spring_x_nonlinearity
        || x.spring_y_nonlinearity != y.spring_y_nonlinearity
        || x.spring_z_nonlinearity != y.spring_z_nonlinearity
        || x.rotational_restraint_x_nonlinearity != y.rotational_restraint_x_nonlinearity
        || x.rotational_restraint_y_nonlinearity != y.rotational_restraint_y_nonlinearity
        || x.rotational_restraint_z_nonlinearity != y.rotational_restraint_z_nonlinearity
        || x.friction_coefficient_x != y.friction_coefficient_x
        || x.friction_coefficient_y != y.friction_coefficient_y
        || x.friction_coefficient_z != y.friction_coefficient_z
        || x.specific_direction_enabled != y.specific_direction_enabled
        || x.specific_direction_type != y.specific_direction_type
        || x.axes_sequence != y.axes_sequence
        || x.rotated_about_angle_1 != y.rotated_about_angle_1
        || x.rotated_about_angle_2 != y.rotated_about_angle_2
        || x.rotated_about_angle_3 != y.rotated_about_angle_3
        || x.directed_to_node_first_axis != y.directed_to_node_first_axis
        || x.directed_to_node_second_axis != y.directed_to_node_second_axis
        || x.directed_to_node_direction_node != y.directed_to_node_direction_node
        || x.directed_to_node_plane_node != y.directed_to_node_plane_node
        || x.parallel_to_line != y.parallel_to_line
        || x.parallel_to_member != y.parallel_to_member
        || x.comment != y.comment)
      {
        return false;
      }

      return true;
    }

    public int GetHashCode(nodal_support obj)
    {
      // Returning 1 for every support means a HashSet or Distinct places all of them in one bucket
      // and relies wholly on Equals, comparing each new item against every stored one.
      return 1;
    }
  }
}
