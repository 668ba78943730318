/*
 * Represents one RFEM imperfection case as Grasshopper goo data. It holds a number, name, active
 * switch, type enum, the load cases and load combinations it is assigned to, a comment and an
 * array of item objects, each paired with a Specified flag. Duplicate copies the fields, and
 * CastTo passes the case number to integer inputs.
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
	public class Goo_Imperfection_Case : GH_Goo<object>, IRfemGoo
	{
		public int no
		{get; set;}
		public string name
		{get; set;}
		public bool is_active
		{get; set;}
		/// <summary>
		/// This property named type is separate from the local Type variable in CastTo, which holds
		/// typeof(Q).
		/// </summary>
		public imperfection_case_type type
		{get; set;}
		/// <summary>
		/// Arrays of load case and load combination numbers; both are null until assigned.
		/// </summary>
		public int[] assigned_to_load_cases
		{get; set;}
		public int[] assigned_to_load_combinations
		{get; set;}
		public string comment
		{get; set;}
		public Goo_Imperfection_Case_Imperfection_Cases_Items[] imperfection_cases_items
		{get; set;}
		public bool noSpecified
		{get; set;}
		public bool nameSpecified
		{get; set;}
		public bool is_activeSpecified
		{get; set;}
		public bool typeSpecified
		{get; set;}
		public bool assigned_to_load_casesSpecified
		{get; set;}
		public bool assigned_to_load_combinationsSpecified
		{get; set;}
		public bool commentSpecified
		{get; set;}
		public bool imperfection_cases_itemsSpecified
		{get; set;}
		public override string TypeName
		{
			get {return "RFEM Imperfection Case";}
		}

		public override string TypeDescription
		{
			get {return "Generated RFEM Imperfection Case";}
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
			// assigned_to_load_cases, assigned_to_load_combinations and imperfection_cases_items
			// are copied by reference, so the duplicate shares those arrays and their item objects
			// with the original.
			return new Goo_Imperfection_Case() 
			{
				no = no, noSpecified = noSpecified, name = name, nameSpecified = nameSpecified, is_active = is_active, is_activeSpecified = is_activeSpecified, type = type, typeSpecified = typeSpecified, assigned_to_load_cases = assigned_to_load_cases, assigned_to_load_casesSpecified = assigned_to_load_casesSpecified, assigned_to_load_combinations = assigned_to_load_combinations, assigned_to_load_combinationsSpecified = assigned_to_load_combinationsSpecified, comment = comment, commentSpecified = commentSpecified, imperfection_cases_items = imperfection_cases_items, imperfection_cases_itemsSpecified = imperfection_cases_itemsSpecified, 
			};
		}

		/// <summary>
		/// Returns true only for int or GH_Integer targets, writing no. With no = 2 and Q = int,
		/// target becomes 2.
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
			return "GH-RFEM-Goo RFEM Imperfection Case";
		}
	}
}
