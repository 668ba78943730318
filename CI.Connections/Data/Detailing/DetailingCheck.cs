using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;

namespace CI.Connections.Data.Detailing
{
	/// <summary>One rule of detailing that an item does not meet: the value found and its limit.</summary>
	public interface IDetailingCheck
	{
		DetailingCheckType DetailingCheckType { get; }

		/// <summary>The symbol of the value, e.g. "a" for an end distance or "s" for a spacing.</summary>
		string ValueName { get; }

		/// <summary>The value the item has.</summary>
		double ConstraintValue { get; }

		/// <summary>The least (or most) value the rule allows.</summary>
		double Limit { get; }

		/// <summary>The part the rule was tested in, e.g. the plate a bolt bears on.</summary>
		string TargetElementName { get; set; }

		/// <summary>The values the message of the rule names, in the order the rule gives them (empty when it names none).</summary>
		IList<double> MessageParams { get; }
	}

	/// <summary>
	/// A detailing rule that is not met. The SNIP bearing checks name the end distance "a" and the
	/// spacing "s", which gives their <see cref="DetailingCheckType"/>.
	/// </summary>
	public class DetailingCheck : IDetailingCheck
	{
		public DetailingCheck(string valueName, double constraintValue, double limit, params double[] messageParams)
		{
			MessageParams = messageParams ?? System.Array.Empty<double>();
			ValueName = valueName;
			ConstraintValue = constraintValue;
			Limit = limit;
			DetailingCheckType = valueName switch
			{
				"a" => DetailingCheckType.CHECK_BEARING_EDGE_SNIP,
				"s" => DetailingCheckType.CHECK_BEARING_PITCH_SNIP,
				_ => DetailingCheckType.General,
			};
		}

		public DetailingCheckType DetailingCheckType { get; }

		public string ValueName { get; }

		public double ConstraintValue { get; }

		public double Limit { get; }

		public string TargetElementName { get; set; }

		public IList<double> MessageParams { get; }
	}
}
