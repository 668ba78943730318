using CI.Connections.Data.Detailing;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.ConnectionCheck.Detailing
{
	/// <summary>
	/// A detailing rule that is not met, of a kind given by the rule itself (the weld size rule
	/// WLDA05, a general spacing or distance rule), unlike <see cref="DetailingCheck"/> whose kind
	/// follows from its value name.
	/// </summary>
	public class DetailingCheckOfType : IDetailingCheck
	{
		public DetailingCheckOfType(DetailingCheckType detailingCheckType, string valueName, double constraintValue, double limit)
		{
			DetailingCheckType = detailingCheckType;
			ValueName = valueName;
			ConstraintValue = constraintValue;
			Limit = limit;
		}

		public DetailingCheckType DetailingCheckType { get; }

		public string ValueName { get; }

		public double ConstraintValue { get; }

		public double Limit { get; }

		public string TargetElementName { get; set; }

		public System.Collections.Generic.IList<double> MessageParams { get; } = System.Array.Empty<double>();
	}
}
