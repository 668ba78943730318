using System.Collections.Generic;
using System.Linq;
using PrideZa.ConnectionBasicTypes.Models;
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.Elteza.ConnectionsClient.Strategies;

namespace PrideZa.Elteza.ConnectionsClient.Mappers
{
	/// <summary>
	/// Pure mapping from the Elteza <c>/calculate</c> wire DTOs to the domain result
	/// (failure modes, scope checks, anchor geometry, UI properties).
	/// </summary>
	internal static class EltezaCalculateMapper
	{
		/// <summary>The four failure-mode groups, or <c>null</c> when Elteza sent none.</summary>
		public static EltezaFailureModes? ToFailureModes(this CalculateResponseDto response)
		{
			if (response.FailureModes is null)
				return null;

			return ToFailureModes(response.FailureModes);
		}

		/// <summary>The scope checks Elteza returned.</summary>
		public static IReadOnlyList<EltezaScopeCheck> ToScopeChecks(this CalculateResponseDto response)
			=> response.ScopeChecks.Select(EltezaDtoMapper.ToDomain).ToList();

		/// <summary>The four failure-mode groups, or <c>null</c> when Elteza sent none.</summary>
		public static EltezaFailureModes? ToFailureModes(FailureModesDto? dto)
		{
			if (dto is null)
				return null;

			// Each group maps on its own, so a missing group stays null without failing the
			// others; callers must null-check Tension, Shear and Combination separately.
			return new EltezaFailureModes
			{
				Tension = ToTension(dto.Tension),
				Shear = ToShear(dto.Shear),
				Combination = ToCombination(dto.Combination)
			};
		}

		private static EltezaFailureModesTension? ToTension(FailureModesTensionDto? dto)
		{
			if (dto is null)
				return null;

			return new EltezaFailureModesTension
			{
				Pullout = ToFailureMode(dto.Pullout),
				PulloutBond = ToFailureMode(dto.PulloutBond),
				Splitting = ToFailureMode(dto.Splitting),
				Decisive = ToFailureMode(dto.Decisive),
				Steel = ToFailureMode(dto.Steel),
				ConcreteBreakout = ToFailureMode(dto.ConcreteBreakout)
			};
		}

		private static EltezaFailureModesShear? ToShear(FailureModesShearDto? dto)
		{
			if (dto is null)
				return null;

			return new EltezaFailureModesShear
			{
				Steel = ToFailureMode(dto.Steel),
				ConcreteEdgeBreakout = ToFailureMode(dto.ConcreteEdgeBreakout),
				Pryout = ToFailureMode(dto.Pryout),
				Decisive = ToFailureMode(dto.Decisive)
			};
		}

		private static EltezaFailureModesCombination? ToCombination(FailureModesCombinationDto? dto)
		{
			if (dto is null)
				return null;

			return new EltezaFailureModesCombination
			{
				Concrete = ToFailureMode(dto.Concrete),
				Steel = ToFailureMode(dto.Steel),
				Decisive = ToFailureMode(dto.Decisive)
			};
		}

		private static EltezaFailureMode? ToFailureMode(FailureModeDto? dto)
		{
			if (dto is null)
				return null;

			// Value, percentage and both error fields are passed through as sent; nothing here
			// judges pass or fail.
			return new EltezaFailureMode
			{
				Value = dto.Value,
				Percentage = dto.Percentage,
				ValueError = dto.ValueError,
				TextError = dto.TextError
			};
		}

		/// <summary>The anchor-geometry block plus the <c>Properties</c> resource of one calculate response.</summary>
		public static EltezaDesignResult ToDesignResult(this CalculateResponseDto dto)
			=> ToDesignResult(dto.AnchorData, dto.Properties);

		/// <summary>
		/// The anchor geometry plus a <c>Properties</c> resource. Anchor geometry is strict
		/// (a missing value throws); the individual Elteza properties are tolerant.
		/// </summary>
		public static EltezaDesignResult ToDesignResult(this AnchorDataDto? anchorData, IEnumerable<UiPropertyDto> properties)
			=> new EltezaDesignResult { Anchor = ToAnchorData(anchorData), Properties = ToUiProperties(properties) };

		private static EltezaAnchorData ToAnchorData(AnchorDataDto? dto)
		{
			// Unlike failure modes, a missing anchor block is an error, because the geometry has
			// no usable default.
			if (dto is null)
				throw new System.InvalidOperationException("Elteza sent no anchor data.");

			// Each field goes through RequireValue, so the first missing one throws and names
			// itself, e.g. "Elteza sent no anchor data value 'HoleDiameter'."
			return new EltezaAnchorData
			{
				Diameter = RequireValue(dto.Diameter, nameof(dto.Diameter)),
				HoleDiameter = RequireValue(dto.HoleDiameter, nameof(dto.HoleDiameter)),
				Fub = RequireValue(dto.Fub, nameof(dto.Fub)),
				Fyb = RequireValue(dto.Fyb, nameof(dto.Fyb)),
				E = RequireValue(dto.E, nameof(dto.E)),
				G = RequireValue(dto.G, nameof(dto.G)),
				Poisson = RequireValue(dto.Poisson, nameof(dto.Poisson)),
				Elongation = RequireValue(dto.Elongation, nameof(dto.Elongation)),
				UnitMass = RequireValue(dto.UnitMass, nameof(dto.UnitMass)),
				SpecificHeat = RequireValue(dto.SpecificHeat, nameof(dto.SpecificHeat)),
				ThermalConductivity = RequireValue(dto.ThermalConductivity, nameof(dto.ThermalConductivity)),
				ThermalExpansion = RequireValue(dto.ThermalExpansion, nameof(dto.ThermalExpansion)),
				TensileStressArea = RequireValue(dto.TensileStressArea, nameof(dto.TensileStressArea)),
				GrossArea = RequireValue(dto.GrossArea, nameof(dto.GrossArea)),
				HeadDiameter = RequireValue(dto.HeadDiameter, nameof(dto.HeadDiameter)),
				DiagonalHeadDiameter = RequireValue(dto.DiagonalHeadDiameter, nameof(dto.DiagonalHeadDiameter)),
				HeadHeight = RequireValue(dto.HeadHeight, nameof(dto.HeadHeight)),
				NutThickness = RequireValue(dto.NutThickness, nameof(dto.NutThickness)),
				WasherThickness = RequireValue(dto.WasherThickness, nameof(dto.WasherThickness)),
				IsWasherUsed = RequireValue(dto.IsWasherUsed, nameof(dto.IsWasherUsed)),
				KT = RequireValue(dto.KT, nameof(dto.KT)),
				KTN = RequireValue(dto.KTN, nameof(dto.KTN)),
				FLT = RequireValue(dto.FLT, nameof(dto.FLT)),
				ULT = RequireValue(dto.ULT, nameof(dto.ULT))
			};
		}

		private static double RequireValue(double? value, string propertyName)
			=> value ?? throw MissingValue(propertyName);

		/// <summary>
		/// This overload serves IsWasherUsed: false is a valid answer and only null throws.
		/// </summary>
		private static bool RequireValue(bool? value, string propertyName)
			=> value ?? throw MissingValue(propertyName);

		private static System.InvalidOperationException MissingValue(string propertyName)
			=> new System.InvalidOperationException($"Elteza sent no anchor data value '{propertyName}'.");

		/// <summary>The single property with the given wire id, or <c>null</c> when Elteza did not send it.</summary>
		public static SingleUiPropertyDto? FindProperty(this IEnumerable<UiPropertyDto> properties, EltezaPropertyKey key)
			=> properties.OfType<SingleUiPropertyDto>().FirstOrDefault(p => p.Id == key.ToString());

		/// <summary>Maps all Elteza UI properties, in document order. Unknown ids get the default key.</summary>
		public static EltezaUiProperties ToUiProperties(IEnumerable<UiPropertyDto> properties)
			=> new EltezaUiProperties(properties.Select(ToUiProperty).ToList());

		private static EltezaUiProperty ToUiProperty(UiPropertyDto dto)
		{
			return new EltezaUiProperty
			{
				Key = System.Enum.TryParse<EltezaPropertyKey>(dto.Id, out var key) ? key : default,
				Id = dto.Id,
				Text = dto.Text,
				Value = ExtractValue(dto),
				Editable = dto.Editable
			};
		}

		/// <summary>
		/// The typed property kinds are matched before the fallback so each reports its own Value.
		/// Any other kind uses the base Value.
		/// </summary>
		private static object? ExtractValue(UiPropertyDto dto) => dto switch
		{
			UnitUiPropertyDto unit => unit.Value,
			SingleUiPropertyDto single => single.Value,
			SelectedUiPropertyDto selected => selected.Value,
			_ => dto.Value
		};

		/// <summary>
		/// Maps the <c>ReportSections</c> resource. Empty when Elteza sent none.
		/// </summary>
		public static EltezaReportSections ToReportSections(this Dictionary<string, List<string>>? sections)
		{
			// A missing resource yields an empty result instead of null, so callers can enumerate
			// without a check.
			if (sections is null)
				return new EltezaReportSections();

			return new EltezaReportSections
			{
				Sections = sections.ToDictionary(kv => kv.Key, kv => (IReadOnlyList<string>)kv.Value)
			};
		}
	}
}
