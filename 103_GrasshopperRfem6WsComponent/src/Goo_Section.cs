/*
 * Carries one RFEM section through Grasshopper: number, name, material number, rotation angle,
 * comment and a set of section properties (axial and shear areas, bending and torsion moments of
 * inertia, and two temperature-load dimensions), each with its own Specified flag. Duplicate
 * copies every value next to its flag, and since all members are value types or strings the copy
 * is fully independent of the source. CastTo returns only the section number, not the name or
 * material, and the goo always reports itself valid.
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
	public class Goo_Section : GH_Goo<Object>, IRfemGoo
	{
		public int no { get; set; }
		/// <summary>
		/// name and comment are strings that default to null; their flags stay false until set on
		/// their own.
		/// </summary>
		public string name { get; set; }
		/// <summary>
		/// material is a number referring to an RFEM material, not the material itself, and the
		/// cast does not return it.
		/// </summary>
		public int material { get; set; }
		public double rotation_angle { get; set; }
		public string comment { get; set; }
		/// <summary>
		/// Section properties are doubles defaulting to 0.0, so a consumer can tell a missing value
		/// from an entered zero only through its Specified flag.
		/// </summary>
		public double area_axial { get; set; }
		public double area_shear_y { get; set; }
		public double area_shear_z { get; set; }
		public double moment_of_inertia_bending_y { get; set; }
		public double moment_of_inertia_bending_z { get; set; }
		public double moment_of_inertia_torsion { get; set; }
		public double depth_temperature_load { get; set; }
		public double width_temperature_load { get; set; }
		public bool noSpecified { get; set; }
		public bool nameSpecified { get; set; }
		public bool materialSpecified { get; set; }
		public bool rotation_angleSpecified { get; set; }
		public bool commentSpecified { get; set; }
		public bool area_axialSpecified { get; set; }
		public bool area_shear_ySpecified { get; set; }
		public bool area_shear_zSpecified { get; set; }
		public bool moment_of_inertia_bending_ySpecified { get; set; }
		public bool moment_of_inertia_bending_zSpecified { get; set; }
		public bool moment_of_inertia_torsionSpecified { get; set; }
		public bool depth_temperature_loadSpecified { get; set; }
		public bool width_temperature_loadSpecified { get; set; }




		public override string TypeName { get { return "RFEM Section"; } }
		public override string TypeDescription { get { return "Generated RFEM Section"; } }
		/// <summary>
		/// No relation between the properties is checked; a negative area or zero inertia still
		/// counts as valid.
		/// </summary>
		public override bool IsValid { get { return true; } }
		public override string IsValidWhyNot { get { return string.Empty; } }

		// Create a duplicate of this Goo
		public override IGH_Goo Duplicate()
		{
			// Copying runs in declaration order, each value followed by its flag; a pair left out
			// here would give the copy that property's default and a false flag.
			Goo_Section goo = new Goo_Section();
			goo.no = this.no;
			goo.noSpecified = this.noSpecified;
			goo.name = this.name;
			goo.nameSpecified = this.nameSpecified;
			goo.material = this.material;
			goo.materialSpecified = this.materialSpecified;
			goo.rotation_angle = this.rotation_angle;
			goo.rotation_angleSpecified = this.rotation_angleSpecified;
			goo.comment = this.comment;
			goo.commentSpecified = this.commentSpecified;
			goo.area_axial = this.area_axial;
			goo.area_axialSpecified = this.area_axialSpecified;
			goo.area_shear_y = this.area_shear_y;
			goo.area_shear_ySpecified = this.area_shear_ySpecified;
			goo.area_shear_z = this.area_shear_z;
			goo.area_shear_zSpecified = this.area_shear_zSpecified;
			goo.moment_of_inertia_bending_y = this.moment_of_inertia_bending_y;
			goo.moment_of_inertia_bending_ySpecified = this.moment_of_inertia_bending_ySpecified;
			goo.moment_of_inertia_bending_z = this.moment_of_inertia_bending_z;
			goo.moment_of_inertia_bending_zSpecified = this.moment_of_inertia_bending_zSpecified;
			goo.moment_of_inertia_torsion = this.moment_of_inertia_torsion;
			goo.moment_of_inertia_torsionSpecified = this.moment_of_inertia_torsionSpecified;
			goo.depth_temperature_load = this.depth_temperature_load;
			goo.depth_temperature_loadSpecified = this.depth_temperature_loadSpecified;
			goo.width_temperature_load = this.width_temperature_load;
			goo.width_temperature_loadSpecified = this.width_temperature_loadSpecified;
			return goo;
		}

		// Should Grasshopper be able to cast this Goo to type Q?
		public override bool CastTo<Q>(ref Q target)
		{
			// Section no = 3 requested as GH_Integer yields a new GH_Integer(3); requesting a
			// string for the name returns false.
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
			// The label is the same for every section and does not include the name or number.
			return "GH-RFEM-Goo " + this.TypeName;
		}
	}
}
