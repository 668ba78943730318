/*
 * Wraps one RFEM solid as a Grasshopper goo: its number, an array of boundary surface numbers, the
 * solid type, material and gas numbers and a comment, each with a Specified flag. Duplicate copies
 * them pairwise and CastTo gives only the solid number.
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
	public class Goo_Solid : GH_Goo<Object>, IRfemGoo
	{
		public int no { get; set; }
		public int[] boundary_surfaces { get; set; }
		public Zennefen.WS.Rfem6.Model.solid_type type { get; set; }
		public int material { get; set; }
		/// <summary>
		/// gas is an object number like material and reads 0 until assigned.
		/// </summary>
		public int gas { get; set; }
		public string comment { get; set; }
		public bool noSpecified { get; set; }
		public bool boundary_surfacesSpecified { get; set; }
		public bool typeSpecified { get; set; }
		public bool materialSpecified { get; set; }
		public bool gasSpecified { get; set; }
		public bool commentSpecified { get; set; }


		public override string TypeName { get { return "RFEM Solid"; } }
		public override string TypeDescription { get { return "Generated RFEM Solid"; } }
		public override bool IsValid { get { return true; } }
		public override string IsValidWhyNot { get { return String.Empty; } }


		// Create a duplicate of this Goo
		public override IGH_Goo Duplicate()
		{
			Goo_Solid goo = new Goo_Solid();
			goo.no = this.no;
			goo.noSpecified = this.noSpecified;
			// Apart from the immutable string, boundary_surfaces is the only reference member, so
			// it is the one thing copy and source share.
			goo.boundary_surfaces = this.boundary_surfaces;
			goo.boundary_surfacesSpecified = this.boundary_surfacesSpecified;
			goo.type = this.type;
			goo.typeSpecified = this.typeSpecified;
			goo.material = this.material;
			goo.materialSpecified = this.materialSpecified;
			goo.gas = this.gas;
			goo.gasSpecified = this.gasSpecified;
			goo.comment = this.comment;
			goo.commentSpecified = this.commentSpecified;
			return goo;
		}

		// Should Grasshopper be able to cast this Goo to type Q?
		public override bool CastTo<Q>(ref Q target)
		{
			// Only Int32 or GH_Integer succeed; for example no = 1 gives 1 or a GH_Integer of 1.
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
