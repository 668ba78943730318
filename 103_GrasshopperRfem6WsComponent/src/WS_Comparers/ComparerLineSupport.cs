/*
 * Decides whether two line supports have the same restraint, spring, nonlinearity, friction,
 * coordinate-system and comment settings, so that collections can treat such supports as
 * duplicates.
 */
using System.Collections.Generic;
using Zennefen.WS.Rfem6.Model;

namespace GrasshopperRfem6WsComponent.WS_Comparers
{
  public class ComparerLineSupport : IEqualityComparer<line_support>
  {
    public bool Equals(line_support x, line_support y)
    {
      // If any one of the listed fields differs, the pair is unequal. Fields not listed here are
      // ignored, so two supports that differ only in those fields still count as equal.
      if (x.rotational_restraint_x != y.rotational_restraint_x
        || x.rotational_restraint_y != y.rotational_restraint_y
        || x.rotational_restraint_z != y.rotational_restraint_z
        || x.spring_x != y.spring_x
        || x.spring_y != y.spring_y
        || x.spring_z != y.spring_z
        || x.coordinate_system != y.coordinate_system
        || x.x_axis_rotation != y.x_axis_rotation
        || x.spring_x_nonlinearity != y.spring_x_nonlinearity
        || x.spring_y_nonlinearity != y.spring_y_nonlinearity
        || x.spring_z_nonlinearity != y.spring_z_nonlinearity
        || x.rotational_restraint_x_nonlinearity != y.rotational_restraint_x_nonlinearity
        || x.rotational_restraint_y_nonlinearity != y.rotational_restraint_y_nonlinearity
        || x.rotational_restraint_z_nonlinearity != y.rotational_restraint_z_nonlinearity
        || x.friction_coefficient_x != y.friction_coefficient_x
        || x.friction_coefficient_y != y.friction_coefficient_y
        || x.friction_coefficient_z != y.friction_coefficient_z
        || x.comment != y.comment)
      {
        return false;
      }
      return true;
    }

    public int GetHashCode(line_support obj)
    {
      // A constant hash puts every support in one bucket, so hash-based collections decide matches
      // by calling Equals on each pair.
      return 1;
    }
  }
}
