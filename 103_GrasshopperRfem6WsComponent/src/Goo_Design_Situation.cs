/*
 * Carries one RFEM design situation as a Grasshopper goo value: number, name, type text, active
 * switch and comment, each with a Specified flag. Duplicate makes a field-by-field copy, and
 * CastTo converts the object to its number for int or GH_Integer targets only.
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
	public class Goo_Design_Situation : GH_Goo<object>, IRfemGoo
	{
		public int no
		{get; set;}
		public string name
		{get; set;}
		public string design_situation_type
		{get; set;}
		public bool active
		{get; set;}
		public string comment
		{get; set;}
		public bool noSpecified
		{get; set;}
		public bool nameSpecified
		{get; set;}
		public bool design_situation_typeSpecified
		{get; set;}
		public bool activeSpecified
		{get; set;}
		public bool commentSpecified
		{get; set;}
		public override string TypeName
		{
			get {return "RFEM Design Situation";}
		}

		public override string TypeDescription
		{
			get {return "Generated RFEM Design Situation";}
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
			// Copies all five values with their flags. Strings are immutable and the rest are
			// value types, so copy and original can be changed independently.
			return new Goo_Design_Situation() 
			{
				no = no, noSpecified = noSpecified, name = name, nameSpecified = nameSpecified, design_situation_type = design_situation_type, design_situation_typeSpecified = design_situation_typeSpecified, active = active, activeSpecified = activeSpecified, comment = comment, commentSpecified = commentSpecified, 
			};
		}

		/// <summary>
		/// Writes no and returns true only when Q is int or GH_Integer. For every other target type
		/// it returns false without touching target.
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
			return "GH-RFEM-Goo RFEM Design Situation";
		}
	}
}
