using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionBasicTypes.Check.DTO
{
	/// <summary>
	/// The range of validity of the bearing resistance of a thin plate (EN 1993-1-3): the plate's
	/// criteria, each of which has to hold.
	/// </summary>
	public class ThinPlateValidity
	{
		private readonly List<ThinPlateValidityCriterion> validityCriteria = new List<ThinPlateValidityCriterion>();

		public ThinPlateValidity(string relatedPlateName)
		{
			RelatedPlateName = relatedPlateName;
		}

		public string RelatedPlateName { get; }

		public IReadOnlyList<ThinPlateValidityCriterion> ValidityCriteria => validityCriteria;

		public void AddValidityCriterion(ThinPlateValidityCriterion criterion)
		{
			validityCriteria.Add(criterion);
		}

		/// <summary>True when every criterion holds (also when there is none).</summary>
		public bool AreAllCriteriaValid()
		{
			return validityCriteria.All(criterion => criterion.IsValid);
		}
	}

	/// <summary>One criterion: a named value of the plate and its limit.</summary>
	public abstract class ThinPlateValidityCriterion
	{
		protected ThinPlateValidityCriterion(string valueName, double value, double limit)
		{
			ValueName = valueName;
			Value = value;
			Limit = limit;
		}

		/// <summary>The symbol of the value (KaTeX), e.g. "e_1".</summary>
		public string ValueName { get; }

		public double Value { get; }

		public double Limit { get; }

		public abstract bool IsValid { get; }
	}

	/// <summary>An edge distance or spacing, at least its limit.</summary>
	public class ThinPlateValidityDistance : ThinPlateValidityCriterion
	{
		public ThinPlateValidityDistance(string valueName, string limitName, double value, double limit)
			: base(valueName, value, limit)
		{
			LimitName = limitName;
		}

		/// <summary>The limit as a formula (KaTeX), e.g. "1.5 \cdot d_0".</summary>
		public string LimitName { get; }

		public override bool IsValid => Value >= Limit;
	}

	/// <summary>The plate thickness, at least its limit.</summary>
	public class ThinPlateValidityThickness : ThinPlateValidityCriterion
	{
		public ThinPlateValidityThickness(string valueName, double value, double limit)
			: base(valueName, value, limit)
		{
		}

		public override bool IsValid => Value >= Limit;
	}

	/// <summary>The plate's ultimate strength, at most its limit.</summary>
	public class ThinPlateValidityStrength : ThinPlateValidityCriterion
	{
		public ThinPlateValidityStrength(string valueName, double value, double limit)
			: base(valueName, value, limit)
		{
		}

		public override bool IsValid => Value <= Limit;
	}
}
