/*
 * Holds one RFEM rigid link for Grasshopper: its number, type enum, two line numbers, a surface
 * number, node and line number arrays and a comment, with a Specified flag for each. Duplicate
 * copies each value beside its flag, and CastTo gives only the link number.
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
	public class Goo_Rigid_Link : GH_Goo<Object>, IRfemGoo
	{
		public int no { get; set; }
		public Zennefen.WS.Rfem6.Model.rigid_link_type type { get; set; }
		/// <summary>
		/// line1, line2 and surface are plain object numbers; here surface is an int, unlike the
		/// GH_Surface held by Goo_Opening.
		/// </summary>
		public int line1 { get; set; }
		public int line2 { get; set; }
		public int surface { get; set; }
		public int[] nodes { get; set; }
		public int[] lines { get; set; }
		public string comment { get; set; }
		public bool noSpecified { get; set; }
		public bool typeSpecified { get; set; }
		public bool line1Specified { get; set; }
		public bool line2Specified { get; set; }
		public bool surfaceSpecified { get; set; }
		public bool nodesSpecified { get; set; }
		public bool linesSpecified { get; set; }
		public bool commentSpecified { get; set; }



		public override string TypeName { get { return "RFEM Rigid Link"; } }
		public override string TypeDescription { get { return "Generated RFEM Rigid Link"; } }
		public override bool IsValid { get { return true; } }
		public override string IsValidWhyNot { get { return String.Empty; } }


		// Create a duplicate of this Goo
		public override IGH_Goo Duplicate()
		{
			// nodes and lines are copied by reference, so copy and source share both arrays; the
			// remaining members are values or a string.
			Goo_Rigid_Link goo = new Goo_Rigid_Link();
			goo.no = this.no;
			goo.noSpecified = this.noSpecified;
			goo.type = this.type;
			goo.typeSpecified = this.typeSpecified;
			goo.line1 = this.line1;
			goo.line1Specified = this.line1Specified;
			goo.line2 = this.line2;
			goo.line2Specified = this.line2Specified;
			goo.surface = this.surface;
			goo.surfaceSpecified = this.surfaceSpecified;
			goo.nodes = this.nodes;
			goo.nodesSpecified = this.nodesSpecified;
			goo.lines = this.lines;
			goo.linesSpecified = this.linesSpecified;
			goo.comment = this.comment;
			goo.commentSpecified = this.commentSpecified;
			return goo;
		}

		// Should Grasshopper be able to cast this Goo to type Q?
		public override bool CastTo<Q>(ref Q target)
		{
			// For no = 8 the cast yields 8 or a GH_Integer of 8; type, lines and nodes are not
			// exposed this way.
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
			return "GH-RFEM-Goo " + this.TypeName;
		}
	}
}
