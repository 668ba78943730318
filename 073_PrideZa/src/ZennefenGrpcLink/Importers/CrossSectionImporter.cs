/*
 * Turns one cross-section from the cached Zennefen model into a cross-section of the target model.
 * It prefers a parametric, editable form and falls back to a form identified only by its name.
 * Create reads the cache entry, converts its name, checks the material number and resolves the
 * material through Get. It then lets GetCrossSectionByParameters filter by type and
 * parametrization and dispatch to a CssByParametersConverter method. The name conversions are
 * static, shared by all instances and built once, when a name is first converted.
 */
namespace PrideZa.ZennefenGrpcLink.Importers;

using SyneLin.OpenModel.CrossSection;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;
using PrideZa.ZennefenGrpcLink.CssConverters;
using PrideZa.Plugin;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Public;
using PrideZa.PluginsTools.CrossSectionConversions;
using System.Collections.Generic;
using Parameter = SyneLin.OpenModel.CrossSection.Parameter;

/// <summary>
/// Imports cross-sections (CSS) from Zennefen RFEM model.
/// </summary>
internal class CrossSectionImporter : IntIdentifierImporter<IIdeaCrossSection>
{
	/// <summary>
	/// Static so that the static BuildConversions can wrap the same logger for the conversion
	/// pipeline.
	/// </summary>
	private static readonly IIdeaLogger _logger = Logger.Get("importers.crosssectionimporter");
	private readonly IZennefenCache _zennefenCache;
	/// <summary>
	/// Lazy defers building the conversions until Conversions is first read, and builds them only
	/// once even under concurrent first use.
	/// </summary>
	private static readonly Lazy<CssConversions> conversions = new(() => BuildConversions());

	private static CssConversions Conversions => conversions.Value;

	public CrossSectionImporter(IZennefenCache zennefenCache)
	{
		this._zennefenCache = zennefenCache;
	}

	/// <summary>
	/// Creates a cross-section. If cross-section cannot be converted to CSS by parameters (standard cross-sections in Zennefen which are used to create
	/// CSS by parameters), cross-section by name is created with the original name from Zennefen. Otherwise, we create cross-sections by parameter, which allows
	/// editing. At the same time, we store the created cross-section's original name in newly created parameter allowing to export model to Zennefen with original name.
	/// Cross-sections can be duplicit, because their original name can be the same (but parameters are different).
	/// </summary>
	/// <returns>The cross-section.</returns>
	public override IIdeaCrossSection? Create(int id)
	{
		_logger.LogDebug("Creating cross-section with id '{CssId}'", id);
		var zennefenCss = _zennefenCache.GetCrossSection(id);
		// A missing cache entry is skipped by returning null, unlike an invalid material, which
		// throws.
		if (zennefenCss is null)
		{
			_logger.LogInformation("Cross-section {CssId} not found in cache, skipping", id);
			return null;
		}

		string zennefenCssName = ConvertCrossSectionName(zennefenCss);

		// Material numbers of zero or below mean the cross-section has no usable material, and
		// this aborts the import with an exception.
		if (zennefenCss.Material <= 0)
		{
			throw new Exception($"Unable to import cross-section with id '{zennefenCss.No}' and name '{zennefenCss.Name}' due to invalid material");
		}

		var ideaMaterial = Get<IIdeaMaterial>(zennefenCss.Material);

		// A null result means no parametric form could be made, so the by-name fallback below is
		// used.
		var cssByParameters = GetCrossSectionByParameters(zennefenCss, zennefenCssName, ideaMaterial);

		if (cssByParameters is not null)
		{
			_logger.LogInformation("Created CSS (with parameters and preferred by name) with id '{CssId}' and name '{CssName}'", zennefenCss.No, zennefenCssName);
			return cssByParameters;
		}

		var css = new IdeaCrossSectionByName((int)zennefenCss.No)
		{
			Name = zennefenCssName,
			Material = ideaMaterial,
		};

		_logger.LogInformation("Created CSS (by name) with id '{CssId}' and name '{CssName}'", zennefenCss.No, zennefenCssName);
		return css;
	}

	private IdeaCrossSectionByParameters? GetCrossSectionByParameters(Zennefen.Api.Rfem.StructureCore.CrossSection zennefenCss, string zennefenCssName, IIdeaMaterial ideaMaterial)
	{
		// Created before any check and simply discarded when a later step returns null. Parameters
		// starts empty so the converter and the name parameter can both add to it.
		var css = new IdeaCrossSectionByParameters((int)zennefenCss.No)
		{
			Name = zennefenCssName,
			Material = ideaMaterial,
			Parameters = new HashSet<Parameter>(),
		};

		bool result = false;

		// Only Standard, Undefined and Steel cross-sections may become parametric. Any other type
		// returns null here and ends up as a by-name cross-section.
		switch (zennefenCss.Type)
		{
			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.Type.Standard:
			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.Type.Undefined:
			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.Type.Steel:
				break;

			default:
				return null;
		}

		// Each parametrization type is sent to one converter. The boolean passed to ConvertCssRHS
		// is true only for the rolled hollow section. Unlisted types return null.
		switch (zennefenCss.ParametrizationType)
		{
			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.Rectangular:
			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.H_Bar:
				result = CssByParametersConverter.ConvertCssFlatBar(css, zennefenCss);
				break;

			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.H_Profile:
				result = CssByParametersConverter.ConvertCssFlatBar(css, zennefenCss);
				break;

			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.Round:
				result = CssByParametersConverter.ConvertCssCircle(css, zennefenCss);
				break;

			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.I_Shaped__Welded:
				result = CssByParametersConverter.ConvertCssWeldedBox(css, zennefenCss);
				break;

			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.U_Shaped:
				result = CssByParametersConverter.ConvertCssChannel(css, zennefenCss);
				break;

			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.Tubular:
				result = CssByParametersConverter.ConvertCssCHS(css, zennefenCss);
				break;

			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.I_Shaped__Rolled:
				result = CssByParametersConverter.ConvertCssIRolled(css, zennefenCss);
				break;

			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.I_Shaped__Asymmetric:
				result = CssByParametersConverter.ConvertCssWeldedAsymetricI(css, zennefenCss);
				break;

			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.Rectangular_Hollow_Section:
				result = CssByParametersConverter.ConvertCssRHS(css, zennefenCss, false);
				break;

			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.Rectangular_Hollow_Section_Rolled:
				result = CssByParametersConverter.ConvertCssRHS(css, zennefenCss, true);
				break;

			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.T_Shaped:
				result = CssByParametersConverter.ConvertCssTsection(css, zennefenCss);
				break;

			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.Cold_Formed_Zee__Lipped:
				result = CssByParametersConverter.ConvertCssColdFormedZee(css, zennefenCss);
				break;

			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.L_Shaped__Equal_Legs:
				result = CssByParametersConverter.ConvertCssEqualAngle(css, zennefenCss);
				break;

			case Zennefen.Api.Rfem.StructureCore.CrossSection.Types.ParametrizationType.L_Shaped__Unequal_Legs:
				result = CssByParametersConverter.ConvertCssUnequalAngle(css, zennefenCss);
				break;

			default:
				return null;
		}

		// The converter reports false when it cannot fill the parameters, and the half-filled
		// object is then dropped.
		if (!result)
		{
			return null;
		}

		// Save original name of the cross-section
		css.Parameters.Add(new ParameterString()
		{
			Name = "PreferredByName",
			Value = zennefenCssName,
		});

		// The stored PreferredByName value is the converted name, so it already includes the
		// empty-name fallback and any registered name conversion.
		return css;
	}

	private static CssConversions BuildConversions()
	{
		// Wrapping the importer's own logger puts the conversion messages under the same logger
		// name as the importer.
		var builder = new CssConversionBuilder(new PluginLogger(_logger)); // use same logger as importers
		builder.Register(new RolledIConverter())
			.Register(new ShsOrRhsConverter());
		return builder.Build();
	}

	/// <summary>
	/// Converts the cross-section name through the registered name conversions. An empty name is replaced by the
	/// number of the cross-section.
	/// </summary>
	private static string ConvertCrossSectionName(Zennefen.Api.Rfem.StructureCore.CrossSection zennefenCss)
	{
		string zennefenCssName = zennefenCss.Name;
		// IsNullOrEmpty treats a null name and an empty name alike. Whitespace names are kept as
		// they are.
		if (string.IsNullOrEmpty(zennefenCssName))
		{
			_logger.LogInformation("CSS with id '{CssId}' has empty name, id value is used as its name", zennefenCss.No);
			// For example, No 12 with an empty name yields "12", which still passes through the
			// conversions below.
			zennefenCssName = zennefenCss.No.ToString();
		}

		return Conversions.ConvertCrossSectionName(zennefenCssName);
	}
}
