/*
 * Holds one RFEM free polygon load as a Grasshopper goo value: load case and surface references,
 * enum settings for distribution, projection and direction, region bounds, magnitudes, and an
 * array of location entries. Each value has its own Specified flag. Duplicate copies values and
 * flags into a new object, and CastTo hands the load number to integer inputs.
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
	public class Goo_Free_Polygon_Load : GH_Goo<object>, IRfemGoo
	{
		public int no
		{get; set;}
		public int load_case
		{get; set;}
		/// <summary>
		/// Array of surface numbers. It is null until assigned, and surfacesSpecified separately
		/// records whether it was set.
		/// </summary>
		public int[] surfaces
		{get; set;}
		public free_polygon_load_load_distribution load_distribution
		{get; set;}
		public int coordinate_system
		{get; set;}
		public free_polygon_load_load_projection load_projection
		{get; set;}
		public free_polygon_load_load_direction load_direction
		{get; set;}
		public double load_acting_region_from
		{get; set;}
		public double load_acting_region_to
		{get; set;}
		public double magnitude_uniform
		{get; set;}
		/// <summary>
		/// Each entry is a Goo_Free_Polygon_Load_Load_Location holding two coordinates, so the
		/// array holds those wrapper objects rather than plain numbers.
		/// </summary>
		public Goo_Free_Polygon_Load_Load_Location[] load_location
		{get; set;}
		public double magnitude_linear_1
		{get; set;}
		public double magnitude_linear_2
		{get; set;}
		public double magnitude_linear_3
		{get; set;}
		public int magnitude_linear_location_1
		{get; set;}
		public int magnitude_linear_location_2
		{get; set;}
		public int magnitude_linear_location_3
		{get; set;}
		public string comment
		{get; set;}
		public bool noSpecified
		{get; set;}
		public bool load_caseSpecified
		{get; set;}
		public bool surfacesSpecified
		{get; set;}
		public bool load_distributionSpecified
		{get; set;}
		public bool coordinate_systemSpecified
		{get; set;}
		public bool load_projectionSpecified
		{get; set;}
		public bool load_directionSpecified
		{get; set;}
		public bool load_acting_region_fromSpecified
		{get; set;}
		public bool load_acting_region_toSpecified
		{get; set;}
		public bool magnitude_uniformSpecified
		{get; set;}
		public bool load_locationSpecified
		{get; set;}
		public bool magnitude_linear_1Specified
		{get; set;}
		public bool magnitude_linear_2Specified
		{get; set;}
		public bool magnitude_linear_3Specified
		{get; set;}
		public bool magnitude_linear_location_1Specified
		{get; set;}
		public bool magnitude_linear_location_2Specified
		{get; set;}
		public bool magnitude_linear_location_3Specified
		{get; set;}
		public bool commentSpecified
		{get; set;}
		/// <summary>
		/// Fixed text, identical for every instance whatever its load values.
		/// </summary>
		public override string TypeName
		{
			get {return "RFEM Free Polygon Load";}
		}

		public override string TypeDescription
		{
			get {return "Generated RFEM Free Polygon Load";}
		}

		public override bool IsValid
		{
			get {return true;}
		}

		public override string IsValidWhyNot
		{
			get {return string.Empty;}
		}

		public override IGH_Goo Duplicate()
		{
			// surfaces and load_location are assigned by reference, so the copy and the original
			// share the same arrays and the same location objects; changing an element through one
			// shows in the other. Enums, numbers and the comment string are copied outright.
			return new Goo_Free_Polygon_Load() 
			{
				no = no, noSpecified = noSpecified, load_case = load_case, load_caseSpecified = load_caseSpecified, surfaces = surfaces, surfacesSpecified = surfacesSpecified, load_distribution = load_distribution, load_distributionSpecified = load_distributionSpecified, coordinate_system = coordinate_system, coordinate_systemSpecified = coordinate_systemSpecified, load_projection = load_projection, load_projectionSpecified = load_projectionSpecified, load_direction = load_direction, load_directionSpecified = load_directionSpecified, load_acting_region_from = load_acting_region_from, load_acting_region_fromSpecified = load_acting_region_fromSpecified, load_acting_region_to = load_acting_region_to, load_acting_region_toSpecified = load_acting_region_toSpecified, magnitude_uniform = magnitude_uniform, magnitude_uniformSpecified = magnitude_uniformSpecified, load_location = load_location, load_locationSpecified = load_locationSpecified, magnitude_linear_1 = magnitude_linear_1, magnitude_linear_1Specified = magnitude_linear_1Specified, magnitude_linear_2 = magnitude_linear_2, magnitude_linear_2Specified = magnitude_linear_2Specified, magnitude_linear_3 = magnitude_linear_3, magnitude_linear_3Specified = magnitude_linear_3Specified, magnitude_linear_location_1 = magnitude_linear_location_1, magnitude_linear_location_1Specified = magnitude_linear_location_1Specified, magnitude_linear_location_2 = magnitude_linear_location_2, magnitude_linear_location_2Specified = magnitude_linear_location_2Specified, magnitude_linear_location_3 = magnitude_linear_location_3, magnitude_linear_location_3Specified = magnitude_linear_location_3Specified, comment = comment, commentSpecified = commentSpecified, 
			};
		}

		/// <summary>
		/// Same integer cast as the other goo types: int or GH_Integer targets receive no, so no =
		/// 3 gives GH_Integer 3. Any other target returns false.
		/// </summary>
		public override bool CastTo<Q>(ref Q target)
		{
			Type type = typeof(Q);
			// Integers 
			if (type == typeof(int) || type == typeof(GH_Integer))
			{
					
				object integerValue = no;
				if (type == typeof(GH_Integer)) integerValue = new GH_Integer(no);
				target = (Q)integerValue;
				return true;
			}
			return false;
		}

		public override string ToString()
		{
			return "GH-RFEM-Goo RFEM Free Polygon Load";
		}
	}
}
