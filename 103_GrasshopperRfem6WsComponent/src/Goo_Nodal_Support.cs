/*
 * Carries one RFEM nodal support through a Grasshopper definition: a Rhino point, the support
 * number and the supported node numbers, spring and rotational restraint values with their
 * nonlinearity choices, friction coefficients, direction settings (rotation angles,
 * directed-to-node axes and nodes, a parallel line or member) and a comment. Each of these has a
 * paired Specified flag, and Duplicate copies value and flag side by side so the copy keeps which
 * settings count as set. CastTo hands out only the support number as an int or GH_Integer,
 * validity is always reported true, and ToString gives a fixed label.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System.Windows.Forms;
using GH_IO.Serialization;
using Rhino.Geometry;

using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Zennefen.WS.Rfem6.Common;

namespace GrasshopperRfem6WsComponent
{
	public class Goo_Nodal_Support : GH_Goo<Object>, IRfemGoo
	{
		/// <summary>
		/// Point3d is a struct, so assigning it copies the coordinates; the point held by a
		/// duplicate changes independently of the source's.
		/// </summary>
		public Rhino.Geometry.Point3d point3d { get; set; }
		public int no { get; set; }
		/// <summary>
		/// Array of node numbers, null until assigned; Duplicate copies the reference, not the
		/// elements.
		/// </summary>
		public int[] nodes { get; set; }
		public double spring_x { get; set; }
		public double spring_y { get; set; }
		public double spring_z { get; set; }
		/// <summary>
		/// Rotational restraints about x, y and z, each paired further down with a nonlinearity
		/// enum of matching name.
		/// </summary>
		public double rotational_restraint_x { get; set; }
		public double rotational_restraint_y { get; set; }
		public double rotational_restraint_z { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_support_spring_x_nonlinearity spring_x_nonlinearity { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_support_spring_y_nonlinearity spring_y_nonlinearity { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_support_spring_z_nonlinearity spring_z_nonlinearity { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_support_rotational_restraint_x_nonlinearity rotational_restraint_x_nonlinearity { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_support_rotational_restraint_y_nonlinearity rotational_restraint_y_nonlinearity { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_support_rotational_restraint_z_nonlinearity rotational_restraint_z_nonlinearity { get; set; }
		/// <summary>
		/// Friction coefficients per axis are doubles that stay 0.0 until set; only their flags
		/// tell an entered zero from an unset value.
		/// </summary>
		public double friction_coefficient_x { get; set; }
		public double friction_coefficient_y { get; set; }
		public double friction_coefficient_z { get; set; }
		/// <summary>
		/// specific_direction_enabled is a bool value with its own Specified flag, so false here
		/// and "not specified" are separate states.
		/// </summary>
		public bool specific_direction_enabled { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_support_specific_direction_type specific_direction_type { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_support_axes_sequence axes_sequence { get; set; }
		/// <summary>
		/// Three rotation angles; axes_sequence above is a separate enum, and this class neither
		/// links nor checks them.
		/// </summary>
		public double rotated_about_angle_1 { get; set; }
		public double rotated_about_angle_2 { get; set; }
		public double rotated_about_angle_3 { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_support_directed_to_node_first_axis directed_to_node_first_axis { get; set; }
		public Zennefen.WS.Rfem6.Model.nodal_support_directed_to_node_second_axis directed_to_node_second_axis { get; set; }
		/// <summary>
		/// These four ints refer to other RFEM objects by number; no lookup or check happens here,
		/// and an unset one holds 0.
		/// </summary>
		public int directed_to_node_direction_node { get; set; }
		public int directed_to_node_plane_node { get; set; }
		public int parallel_to_line { get; set; }
		public int parallel_to_member { get; set; }
		public string comment { get; set; }
		/// <summary>
		/// The point and the node array carry flags of their own, alongside those for the RFEM
		/// settings that follow.
		/// </summary>
		public bool point3dSpecified { get; set; }
		public bool noSpecified { get; set; }
		public bool nodesSpecified { get; set; }
		public bool spring_xSpecified { get; set; }
		public bool spring_ySpecified { get; set; }
		public bool spring_zSpecified { get; set; }
		public bool rotational_restraint_xSpecified { get; set; }
		public bool rotational_restraint_ySpecified { get; set; }
		public bool rotational_restraint_zSpecified { get; set; }
		public bool spring_x_nonlinearitySpecified { get; set; }
		public bool spring_y_nonlinearitySpecified { get; set; }
		public bool spring_z_nonlinearitySpecified { get; set; }
		public bool rotational_restraint_x_nonlinearitySpecified { get; set; }
		public bool rotational_restraint_y_nonlinearitySpecified { get; set; }
		public bool rotational_restraint_z_nonlinearitySpecified { get; set; }
		public bool friction_coefficient_xSpecified { get; set; }
		public bool friction_coefficient_ySpecified { get; set; }
		public bool friction_coefficient_zSpecified { get; set; }
		public bool specific_direction_enabledSpecified { get; set; }
		public bool specific_direction_typeSpecified { get; set; }
		public bool axes_sequenceSpecified { get; set; }
		public bool rotated_about_angle_1Specified { get; set; }
		public bool rotated_about_angle_2Specified { get; set; }
		public bool rotated_about_angle_3Specified { get; set; }
		public bool directed_to_node_first_axisSpecified { get; set; }
		public bool directed_to_node_second_axisSpecified { get; set; }
		public bool directed_to_node_direction_nodeSpecified { get; set; }
		public bool directed_to_node_plane_nodeSpecified { get; set; }
		public bool parallel_to_lineSpecified { get; set; }
		public bool parallel_to_memberSpecified { get; set; }
		public bool commentSpecified { get; set; }


		public override string TypeName { get { return "RFEM Nodal Support"; } }
		public override string TypeDescription { get { return "Generated RFEM Nodal Support"; } }
		/// <summary>
		/// Validity is constant true: an instance with a null nodes array or an unset number still
		/// passes.
		/// </summary>
		public override bool IsValid { get { return true; } }
		public override string IsValidWhyNot { get { return String.Empty; } }


		// Create a duplicate of this Goo
		public override IGH_Goo Duplicate()
		{
			// Point3d, doubles, ints, bools and enums are copied by value and the string cannot
			// change in place, but the nodes array is shared: writing an element through the copy
			// changes the original's nodes too, while assigning a new array to either one leaves
			// the other alone.
			Goo_Nodal_Support goo = new Goo_Nodal_Support();
			goo.point3d = this.point3d;
			goo.point3dSpecified = this.point3dSpecified;
			goo.no = this.no;
			goo.noSpecified = this.noSpecified;
			// For example, if the source holds {3, 5} and the copy then sets nodes[1] = 9, both
			// read {3, 9}.
			goo.nodes = this.nodes;
			goo.nodesSpecified = this.nodesSpecified;
			goo.spring_x = this.spring_x;
			goo.spring_xSpecified = this.spring_xSpecified;
			goo.spring_y = this.spring_y;
			goo.spring_ySpecified = this.spring_ySpecified;
			goo.spring_z = this.spring_z;
			goo.spring_zSpecified = this.spring_zSpecified;
			goo.rotational_restraint_x = this.rotational_restraint_x;
			goo.rotational_restraint_xSpecified = this.rotational_restraint_xSpecified;
			goo.rotational_restraint_y = this.rotational_restraint_y;
			goo.rotational_restraint_ySpecified = this.rotational_restraint_ySpecified;
			goo.rotational_restraint_z = this.rotational_restraint_z;
			goo.rotational_restraint_zSpecified = this.rotational_restraint_zSpecified;
			goo.spring_x_nonlinearity = this.spring_x_nonlinearity;
			goo.spring_x_nonlinearitySpecified = this.spring_x_nonlinearitySpecified;
			goo.spring_y_nonlinearity = this.spring_y_nonlinearity;
			goo.spring_y_nonlinearitySpecified = this.spring_y_nonlinearitySpecified;
			goo.spring_z_nonlinearity = this.spring_z_nonlinearity;
			goo.spring_z_nonlinearitySpecified = this.spring_z_nonlinearitySpecified;
			goo.rotational_restraint_x_nonlinearity = this.rotational_restraint_x_nonlinearity;
			goo.rotational_restraint_x_nonlinearitySpecified = this.rotational_restraint_x_nonlinearitySpecified;
			goo.rotational_restraint_y_nonlinearity = this.rotational_restraint_y_nonlinearity;
			goo.rotational_restraint_y_nonlinearitySpecified = this.rotational_restraint_y_nonlinearitySpecified;
			goo.rotational_restraint_z_nonlinearity = this.rotational_restraint_z_nonlinearity;
			goo.rotational_restraint_z_nonlinearitySpecified = this.rotational_restraint_z_nonlinearitySpecified;
			goo.friction_coefficient_x = this.friction_coefficient_x;
			goo.friction_coefficient_xSpecified = this.friction_coefficient_xSpecified;
			goo.friction_coefficient_y = this.friction_coefficient_y;
			goo.friction_coefficient_ySpecified = this.friction_coefficient_ySpecified;
			goo.friction_coefficient_z = this.friction_coefficient_z;
			goo.friction_coefficient_zSpecified = this.friction_coefficient_zSpecified;
			// The bool and its flag go together; copying only one would give the copy a direction
			// setting state the source never had.
			goo.specific_direction_enabled = this.specific_direction_enabled;
			goo.specific_direction_enabledSpecified = this.specific_direction_enabledSpecified;
			goo.specific_direction_type = this.specific_direction_type;
			goo.specific_direction_typeSpecified = this.specific_direction_typeSpecified;
			goo.axes_sequence = this.axes_sequence;
			goo.axes_sequenceSpecified = this.axes_sequenceSpecified;
			goo.rotated_about_angle_1 = this.rotated_about_angle_1;
			goo.rotated_about_angle_1Specified = this.rotated_about_angle_1Specified;
			goo.rotated_about_angle_2 = this.rotated_about_angle_2;
			goo.rotated_about_angle_2Specified = this.rotated_about_angle_2Specified;
			goo.rotated_about_angle_3 = this.rotated_about_angle_3;
			goo.rotated_about_angle_3Specified = this.rotated_about_angle_3Specified;
			goo.directed_to_node_first_axis = this.directed_to_node_first_axis;
			goo.directed_to_node_first_axisSpecified = this.directed_to_node_first_axisSpecified;
			goo.directed_to_node_second_axis = this.directed_to_node_second_axis;
			goo.directed_to_node_second_axisSpecified = this.directed_to_node_second_axisSpecified;
			goo.directed_to_node_direction_node = this.directed_to_node_direction_node;
			goo.directed_to_node_direction_nodeSpecified = this.directed_to_node_direction_nodeSpecified;
			goo.directed_to_node_plane_node = this.directed_to_node_plane_node;
			goo.directed_to_node_plane_nodeSpecified = this.directed_to_node_plane_nodeSpecified;
			goo.parallel_to_line = this.parallel_to_line;
			goo.parallel_to_lineSpecified = this.parallel_to_lineSpecified;
			goo.parallel_to_member = this.parallel_to_member;
			goo.parallel_to_memberSpecified = this.parallel_to_memberSpecified;
			// Strings cannot be edited in place, so sharing the comment reference cannot let a
			// change on one instance show up in the other.
			goo.comment = this.comment;
			goo.commentSpecified = this.commentSpecified;
			return goo;
		}

		// Should Grasshopper be able to cast this Goo to type Q?
		public override bool CastTo<Q>(ref Q target)
		{
			// Only integer targets are handled; asking for Point3d or GH_Point returns false even
			// though point3d is stored, so no point comes out of this cast.
			if (typeof(Q) == typeof(Int32) || typeof(Q) == typeof(GH_Integer))
			{
				// Boxing lets the generic (Q)ptr unbox straight to int when Q is Int32.
				object ptr = (object)this.no;
				// no = 12 cast to GH_Integer yields a fresh GH_Integer holding 12.
				if (typeof(Q) == typeof(GH_Integer)) ptr = (object)new GH_Integer(no);
				target = (Q)ptr;
				return true;
			}

			// Reached for every other Q; target keeps whatever it held before the call.
			return false;
		}


		// User-friendly output
		public override string ToString()
		{
			// Same text for every support, "GH-RFEM-Goo RFEM Nodal Support", whatever its number
			// or nodes.
			return "GH-RFEM-Goo " + this.TypeName;
		}
	}
}
