/*
 * Wraps an RFEM node (a Rhino point, the node number, a mesh refinement number and a comment, each
 * with a paired Specified flag) as a Grasshopper goo whose Duplicate copies values and flags pair
 * by pair and whose CastTo gives out only the node number.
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
	public class Goo_Node : GH_Goo<Object>, IRfemGoo
	{
		public Rhino.Geometry.Point3d point3d { get; set; }
		public int no { get; set; }
		public int mesh_refinement { get; set; }
		public string comment { get; set; }
		public bool point3dSpecified { get; set; }
		public bool noSpecified { get; set; }
		public bool mesh_refinementSpecified { get; set; }
		public bool commentSpecified { get; set; }


		public override string TypeName { get { return "RFEM Node"; } }
		public override string TypeDescription { get { return "Generated RFEM Node"; } }
		public override bool IsValid { get { return true; } }
		public override string IsValidWhyNot { get { return String.Empty; } }


		// Create a duplicate of this Goo
		public override IGH_Goo Duplicate()
		{
			// The point struct, the ints, the flags and the immutable string are all copied by
			// value or need no copy, so the duplicate shares no mutable state with the source.
			Goo_Node goo = new Goo_Node();
			goo.point3d = this.point3d;
			goo.point3dSpecified = this.point3dSpecified;
			goo.no = this.no;
			goo.noSpecified = this.noSpecified;
			goo.mesh_refinement = this.mesh_refinement;
			goo.mesh_refinementSpecified = this.mesh_refinementSpecified;
			goo.comment = this.comment;
			goo.commentSpecified = this.commentSpecified;
			return goo;
		}

		// Should Grasshopper be able to cast this Goo to type Q?
		public override bool CastTo<Q>(ref Q target)
		{
			// no = 2 with Q = int sets target to 2; asking for a point type returns false even
			// though point3d is held.
			if (typeof(Q) == typeof(Int32) || typeof(Q) == typeof(GH_Integer))
			{
				object ptr = (object)this.no;
				if (typeof(Q) == typeof(GH_Integer)) ptr = (object)new GH_Integer(no);
				target = (Q)ptr;
				return true;
			}

			return false;
		}


		// User-friendly output
		public override string ToString()
		{
			// Label text is fixed, "GH-RFEM-Goo RFEM Node", and does not show the number.
			return "GH-RFEM-Goo " + this.TypeName;
		}
	}
}
