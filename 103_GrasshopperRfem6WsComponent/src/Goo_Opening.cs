/*
 * Wraps an RFEM opening as a Grasshopper goo: a GH_Surface, the opening number, arrays of boundary
 * line numbers and surface numbers, and a comment, each with its own Specified flag. Duplicate
 * copies values and flags together, and CastTo yields only the opening number.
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
	public class Goo_Opening : GH_Goo<Object>, IRfemGoo
	{
		public Grasshopper.Kernel.Types.GH_Surface surface { get; set; }
		public int no { get; set; }
		public int[] boundary_lines { get; set; }
		public int[] surfaces { get; set; }
		public string comment { get; set; }
		public bool surfaceSpecified { get; set; }
		public bool noSpecified { get; set; }
		public bool boundary_linesSpecified { get; set; }
		public bool surfacesSpecified { get; set; }
		public bool commentSpecified { get; set; }


		public override string TypeName { get { return "RFEM Opening"; } }
		public override string TypeDescription { get { return "Generated RFEM Opening"; } }
		public override bool IsValid { get { return true; } }
		public override string IsValidWhyNot { get { return String.Empty; } }


		// Create a duplicate of this Goo
		public override IGH_Goo Duplicate()
		{
			// The copy is shallow: surface, boundary_lines and surfaces are references, so copy
			// and source share one GH_Surface and the same arrays, and an element edited through
			// one is seen through the other.
			Goo_Opening goo = new Goo_Opening();
			goo.surface = this.surface;
			goo.surfaceSpecified = this.surfaceSpecified;
			goo.no = this.no;
			goo.noSpecified = this.noSpecified;
			goo.boundary_lines = this.boundary_lines;
			goo.boundary_linesSpecified = this.boundary_linesSpecified;
			goo.surfaces = this.surfaces;
			goo.surfacesSpecified = this.surfacesSpecified;
			goo.comment = this.comment;
			goo.commentSpecified = this.commentSpecified;
			return goo;
		}

		// Should Grasshopper be able to cast this Goo to type Q?
		public override bool CastTo<Q>(ref Q target)
		{
			// Only int or GH_Integer targets succeed; the stored surface cannot be obtained
			// through this cast.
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
