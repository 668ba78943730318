/*
 * Wraps one entry of an imperfection case's item array. It holds an int name, a factor and an
 * operator_type value, each with a Specified flag, plus a number with no flag. Duplicate copies
 * all of them, and CastTo turns the entry into that number for integer inputs.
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
	/// Does not implement IRfemGoo, unlike the imperfection case type that holds these entries.
	/// </summary>
	public class Goo_Imperfection_Case_Imperfection_Cases_Items : GH_Goo<object>
	{
		/// <summary>
		/// Holds an int here, whereas name is a string in the other goo types.
		/// </summary>
		public int name
		{get; set;}
		public double factor
		{get; set;}
		public operator_type operator_type
		{get; set;}
		public bool nameSpecified
		{get; set;}
		public bool factorSpecified
		{get; set;}
		public bool operator_typeSpecified
		{get; set;}
		public override string TypeName
		{
			get {return "RFEM Imperfection Case Imperfection Cases Items";}
		}

		public override string TypeDescription
		{
			get {return "Generated RFEM Imperfection Case Imperfection Cases Items";}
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
		/// This number field has no Specified flag.
		/// </summary>
		public int no
		{get; set;}

		public override IGH_Goo Duplicate()
		{
			return new Goo_Imperfection_Case_Imperfection_Cases_Items() 
			{
				no = no, name = name, nameSpecified = nameSpecified, factor = factor, factorSpecified = factorSpecified, operator_type = operator_type, operator_typeSpecified = operator_typeSpecified, 
			};
		}

		/// <summary>
		/// Returns the number field.
		/// </summary>
		public override bool CastTo<Q>(ref Q target)
		{
			Type type = typeof(Q);
			// Integers 
			if (type == typeof(int) || type == typeof(GH_Integer))
			{
					
				// Boxing lets (Q) compile: when Q is int it unboxes to no, and when Q is
				// GH_Integer the wrapper is cast. Any other target type leaves target as it was
				// and returns false.
				object integerValue = no;
				if (type == typeof(GH_Integer)) integerValue = new GH_Integer(no);
				target = (Q)integerValue;
				return true;
			}
			return false;
		}

		public override string ToString()
		{
			return "GH-RFEM-Goo RFEM Imperfection Case Imperfection Cases Items";
		}
	}
}
