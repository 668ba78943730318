/*
 * Wraps the attributes of one RFEM cross section as a Grasshopper goo value so it can travel along
 * Grasshopper wires. Each value property has a boolean Specified flag beside it. Duplicate copies
 * every value and flag into a new instance. CastTo lets the object feed integer parameters by
 * exposing only its number.
 */
using Grasshopper.Kernel.Types;
using System;
using System.Windows.Forms;
using Zennefen.WS.Rfem6.Common;
using Zennefen.WS.Rfem6.Model;
using Parametric_FEM_Toolbox.UIWidgets;
using Grasshopper.Kernel;

namespace GrasshopperRfem6WsComponent
{
	/// <summary>
	/// Holds plain values only. TypeName, TypeDescription and ToString return fixed text, so those
	/// strings cannot tell two instances apart.
	/// </summary>
	public class Goo_Cross_Section : GH_Goo<object>, IRfemGoo
	{
		public int no
		{get; set;}
		public string name
		{get; set;}
		public int material
		{get; set;}
		public double rotation_angle
		{get; set;}
		public string comment
		{get; set;}
		public double area_axial
		{get; set;}
		public double area_shear_y
		{get; set;}
		public double area_shear_z
		{get; set;}
		public double moment_of_inertia_bending_y
		{get; set;}
		public double moment_of_inertia_bending_z
		{get; set;}
		public double moment_of_inertia_torsion
		{get; set;}
		public double depth_temperature_load
		{get; set;}
		public double width_temperature_load
		{get; set;}
		/// <summary>
		/// Each flag is stored apart from its value, so a 0 in no cannot show by itself whether a
		/// number was given; read noSpecified for that.
		/// </summary>
		public bool noSpecified
		{get; set;}
		public bool nameSpecified
		{get; set;}
		public bool materialSpecified
		{get; set;}
		public bool rotation_angleSpecified
		{get; set;}
		public bool commentSpecified
		{get; set;}
		public bool area_axialSpecified
		{get; set;}
		public bool area_shear_ySpecified
		{get; set;}
		public bool area_shear_zSpecified
		{get; set;}
		public bool moment_of_inertia_bending_ySpecified
		{get; set;}
		public bool moment_of_inertia_bending_zSpecified
		{get; set;}
		public bool moment_of_inertia_torsionSpecified
		{get; set;}
		public bool depth_temperature_loadSpecified
		{get; set;}
		public bool width_temperature_loadSpecified
		{get; set;}
		public override string TypeName
		{
			get {return "RFEM Cross Section";}
		}

		public override string TypeDescription
		{
			get {return "Generated RFEM Cross Section";}
		}

		/// <summary>
		/// Always true with an empty reason, so Grasshopper never marks this object invalid,
		/// whichever values or flags are set.
		/// </summary>
		public override bool IsValid
		{
			get {return true;}
		}

		public override string IsValidWhyNot
		{
			get {return string.Empty;}
		}

		/// <summary>
		/// Builds a new instance through an object initializer that lists every value and its
		/// Specified flag. A property added to the class must also be added here, or the copy falls
		/// back to that property's default.
		/// </summary>
		public override IGH_Goo Duplicate()
		{
			return new Goo_Cross_Section() 
			{
				no = no, noSpecified = noSpecified, name = name, nameSpecified = nameSpecified, material = material, materialSpecified = materialSpecified, rotation_angle = rotation_angle, rotation_angleSpecified = rotation_angleSpecified, comment = comment, commentSpecified = commentSpecified, area_axial = area_axial, area_axialSpecified = area_axialSpecified, area_shear_y = area_shear_y, area_shear_ySpecified = area_shear_ySpecified, area_shear_z = area_shear_z, area_shear_zSpecified = area_shear_zSpecified, moment_of_inertia_bending_y = moment_of_inertia_bending_y, moment_of_inertia_bending_ySpecified = moment_of_inertia_bending_ySpecified, moment_of_inertia_bending_z = moment_of_inertia_bending_z, moment_of_inertia_bending_zSpecified = moment_of_inertia_bending_zSpecified, moment_of_inertia_torsion = moment_of_inertia_torsion, moment_of_inertia_torsionSpecified = moment_of_inertia_torsionSpecified, depth_temperature_load = depth_temperature_load, depth_temperature_loadSpecified = depth_temperature_loadSpecified, width_temperature_load = width_temperature_load, width_temperature_loadSpecified = width_temperature_loadSpecified, 
			};
		}

		/// <summary>
		/// Only int and GH_Integer targets succeed, and both carry no. For example, with no = 7 and
		/// Q = GH_Integer, target becomes a GH_Integer of 7 and true is returned. Any other Q
		/// returns false and leaves target unchanged. noSpecified is not consulted, so an unset
		/// number casts as 0.
		/// </summary>
		public override bool CastTo<Q>(ref Q target)
		{
			Type type = typeof(Q);
			// Integers 
			if (type == typeof(int) || type == typeof(GH_Integer))
			{
					
				// Boxing no into object lets the final (Q) cast compile for the generic Q; when Q
				// is int it unboxes back to int.
				object integerValue = no;
				if (type == typeof(GH_Integer)) integerValue = new GH_Integer(no);
				target = (Q)integerValue;
				return true;
			}
			return false;
		}

		public override string ToString()
		{
			return "GH-RFEM-Goo RFEM Cross Section";
		}
	}
}
