using System;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using CI.ApplicationSettings.PreDesign;
using CI.StructModel.Libraries.Material;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	/// <summary>
	/// The steel project settings of a design code: the root that each code's settings derive
	/// from, holding the sections all codes share. A code's own sections carry its key prefix, so
	/// the codes' values lie apart in one store.
	/// </summary>
	public abstract class Steel : IRoot
	{
		public ProjectSettings Project { get; set; }

		public EltezaSettings Elteza { get; set; }

		public MaterialsSettings Materials { get; set; }

		public CalculationCommon CalculationCommon { get; set; }

		public DesignSettings Design { get; set; }
	}

	/// <summary>The steel settings no single code owns: the sections all codes share.</summary>
	public class SteelCommon : Steel
	{
	}

	/// <summary>The project's identification.</summary>
	public class ProjectSettings
	{
		public ProjectIdentification ProjectIdentification { get; set; }
	}

	/// <summary>The options of the Elteza anchor design service.</summary>
	public class EltezaSettings
	{
		public EltezaEmberSettings Ember { get; set; }
	}

	/// <summary>The default materials of new items.</summary>
	public class MaterialsSettings
	{
		public MaterialDefaults MaterialDefaults { get; set; }
	}

	/// <summary>The calculation settings all codes share.</summary>
	public class CalculationCommon
	{
		public AnalysisCommon Analysis { get; set; }
	}

	/// <summary>The design options.</summary>
	public class DesignSettings
	{
		public DesignGeneral General { get; set; }
	}

	/// <summary>The analysis settings all codes share.</summary>
	public class AnalysisCommon
	{
		public AnalysisGeneralCommon AnalysisGeneral { get; set; }

		public ConcreteBlockCommon ConcreteBlock { get; set; }
	}

	/// <summary>The general design options.</summary>
	public class DesignGeneral
	{
		public DesignGeneralOptions General { get; set; }
	}

	/// <summary>The region of the Elteza catalogue.</summary>
	public class EltezaEmberSettings
	{
		public Hierarchy.EltezaModels.EltezaRegion SelectedRegion { get; set; }
	}

	/// <summary>The default steel grades of the member and plate kinds (library items).</summary>
	public class MaterialDefaults
	{
		public MprlItemIdentifier SteelGradeAngles { get; set; }

		public MprlItemIdentifier SteelGradeChannels { get; set; }

		public MprlItemIdentifier SteelGradeHollowStructuralSections { get; set; }

		public MprlItemIdentifier SteelGradeOpenRolledSections { get; set; }

		public MprlItemIdentifier SteelGradePlates { get; set; }
	}

	/// <summary>The project's date.</summary>
	public class ProjectIdentification
	{
		public DateTime ProjectDate { get; set; }
	}

	/// <summary>The material model, detailing and slip friction all codes share.</summary>
	public class AnalysisGeneralCommon
	{
		public AnalysisMaterialModel AnalysisMaterialModel { get; set; }

		public bool Detailing { get; set; }

		public double FrictionCoefficientInSlipResistance { get; set; }
	}

	/// <summary>The concrete block options all codes share.</summary>
	public class ConcreteBlockCommon
	{
		public double AnchorLengthForStiffnessCalculation { get; set; }

		public double FrictionCoefficientConcrete { get; set; }
	}

	/// <summary>How weld sizes are given.</summary>
	public class DesignGeneralOptions
	{
		public WeldSizeType WeldSizeIndicationMethod { get; set; }
	}
}
