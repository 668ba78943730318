/*
 * Wraps an RfemFilter as Grasshopper data so a filter definition can pass between components.
 * Validity comes from the filter's own IsValidFilter, and ToString gives a readable summary for
 * each filter kind.
 */
using GrasshopperRfem6WsComponent.GH_Goos.Main;
using Grasshopper.Kernel.Types;
using System.Linq;

namespace GrasshopperRfem6WsComponent.GH_RfemFilter
{
	public class Goo_RfemFilter : GH_Goo<RfemFilter>
	{
		public override bool IsValid => Value != null && Value.IsValidFilter();

		public override string IsValidWhyNot
		{
			get
			{
				if (!IsValid)
					return "Use filter setting properly.";
				return string.Empty;
			}
		}

		public override string TypeName
		{
			get
			{
				return "Rfem filter";
			}
		}

		public override string TypeDescription
		{
			get
			{
				return "Rfem filter";
			}
		}


		public Goo_RfemFilter()
		{
			this.Value = new RfemFilter();
		}


		public Goo_RfemFilter(RfemFilter filter) : base(filter)
		{
		}

		/// <summary>
		/// Passes the other goo's RfemFilter reference straight to the base constructor, which is
		/// the path Duplicate uses.
		/// </summary>
		public Goo_RfemFilter(Goo_RfemFilter other) : base(other.Value)
		{
		}

		public override IGH_Goo Duplicate()
		{
			return new Goo_RfemFilter(this);
		}

		public override string ToString()
		{
			if (Value == null)
				return "Unexpected Null value for filter.";

			// Shows only whether a numbers list is set, as True or False, not the numbers
			// themselves. For example, bounds 3 to 7 with no list and no comment give
			// "numbers:False, bounds: 3 to 7, comment: ".
			var generalText = $"numbers:{Value.Numbers.Any()}, bounds: {Value.Lower} to {Value.Upper}, comment: {Value.OnComment}";

			if (Value is RfemFilter_Line)
			{
				RfemFilter_Line specFilter = (RfemFilter_Line)Value;
				return $"Line Filter- {generalText}, on type: {specFilter.LineTypeSpecified}, type: {specFilter.LineType}";
			}
			if (Value is RfemFilter_Node)
			{
				RfemFilter_Node specFilter = (RfemFilter_Node)Value;
				return $"Node Filter- {generalText}";
			}

			if (Value is RfemFilter_Surface)
			{
				RfemFilter_Surface specFilter = (RfemFilter_Surface)Value;
				return $"Surface Filter- {generalText}";
			}

			// Default
			return "General filter- " + generalText;
		}
	}
}
