/*
 * Wraps a single pair of doubles, first and second coordinate, each with a Specified flag, so the
 * pair can sit in a free polygon load's location array as Grasshopper data.
 */
using Grasshopper.Kernel.Types;
using System.Windows.Forms;
using Zennefen.WS.Rfem6.Common;
using Zennefen.WS.Rfem6.Model;
using Parametric_FEM_Toolbox.UIWidgets;
using Grasshopper.Kernel;

namespace GrasshopperRfem6WsComponent
{
	/// <summary>
	/// Unlike the numbered goo types here, it does not implement IRfemGoo, has no number, and has
	/// no CastTo override of its own.
	/// </summary>
	public class Goo_Free_Polygon_Load_Load_Location : GH_Goo<object>
	{
		public double first_coordinate
		{get; set;}
		public double second_coordinate
		{get; set;}
		public bool first_coordinateSpecified
		{get; set;}
		public bool second_coordinateSpecified
		{get; set;}
		public override string TypeName
		{
			get {return "RFEM Free Polygon Load Load Location";}
		}

		public override string TypeDescription
		{
			get {return "Generated RFEM Free Polygon Load Load Location";}
		}

		public override bool IsValid
		{
			get {return true;}
		}

		public override string IsValidWhyNot
		{
			get {return string.Empty;}
		}

		/// <summary>
		/// Copies both coordinates and both flags. All are value types, so the copy is fully
		/// independent of the original.
		/// </summary>
		public override IGH_Goo Duplicate()
		{
			return new Goo_Free_Polygon_Load_Load_Location() 
			{
				first_coordinate = first_coordinate, first_coordinateSpecified = first_coordinateSpecified, second_coordinate = second_coordinate, second_coordinateSpecified = second_coordinateSpecified, 
			};
		}

		public override string ToString()
		{
			return "GH-RFEM-Goo RFEM Free Polygon Load Load Location";
		}
	}
}
