/*
 * Picks the formula generator for a report check in two steps: GetCheck turns the output type into
 * a private Check, then Create picks the class by the design code given to the constructor. A
 * pairing with no class yields null, which GetFormulasGenerator replaces with an empty generator.
 * Every generator handed out gets the factory's code reference provider. Only the default branch
 * covers all seven checks: no other code has pins, IND and CHINA lack base plate shear, and HKG
 * lacks anchors and base plate shear.
 */
using CI.StructModel.CodeEditions;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.Connections.Report.Formulas.AISC;
using PrideZa.Connections.Report.Formulas.AUS;
using PrideZa.Connections.Report.Formulas.CAN;
using PrideZa.Connections.Report.Formulas.CHN;
using PrideZa.Connections.Report.Formulas.EN;
using PrideZa.Connections.Report.Formulas.HK;
using PrideZa.Connections.Report.Formulas.IS;
using PrideZa.Connections.Report.Formulas.SNIP;
using PrideZa.Connections.Report.Helpers;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers;
using PrideZa.SteelCommon.Translations.Providers;
using SyneLin.WsLibCssService;

namespace PrideZa.Connections.Report.Factories;

/// <summary>
/// Creates the formula generators of one design code (EN, AISC, CAN, AUS, IS, CHN, HK, SNIP) with the report's
/// resource providers and code edition, each given the code references of the code. A check for which the code has
/// no formulas gets a generator that writes none.
/// </summary>
public class CodeObjFactory : ICodeObjFactory
{
	/// <summary>
	/// Set once by the constructor and shared by every generator the factory creates; each
	/// generator class receives only the providers its constructor takes.
	/// </summary>
	private readonly CodeType codeType;
	private readonly ICodeReferenceProvider codeReferenceProvider;
	private readonly IExplanationsResourceProvider explanations;
	private readonly ICheckResultDetailsResourceProvider checkDetails;
	private readonly IConnectionChecksResourceProvider connectionChecks;
	private readonly ISharedSettingsResourceProvider sharedSettings;
	private readonly ICodeEditionData codeEdition;

	public CodeObjFactory(
		CodeType codeType,
		ICodeReferenceProvider codeReferenceProvider,
		IExplanationsResourceProvider explanations,
		ICheckResultDetailsResourceProvider checkDetails,
		IConnectionChecksResourceProvider connectionChecks,
		ISharedSettingsResourceProvider sharedSettings,
		ICodeEditionData codeEdition)
	{
		this.codeType = codeType;
		this.codeReferenceProvider = codeReferenceProvider;
		this.explanations = explanations;
		this.checkDetails = checkDetails;
		this.connectionChecks = connectionChecks;
		this.sharedSettings = sharedSettings;
		this.codeEdition = codeEdition;
	}

	/// <summary>
	/// Returns the very provider passed to the constructor, the same one set on each generator.
	/// </summary>
	public ICodeReferenceProvider GetCodeReferenceManager() => codeReferenceProvider;

	public FormulasGenerator GetFormulasGenerator(ConnOutputType outputType)
	{
		// Each call builds a new generator. A check the code has no class for gives null from
		// Create and falls back to NoFormulasGenerator, so callers never get null.
		FormulasGenerator generator = Create(GetCheck(outputType)) ?? new NoFormulasGenerator();
		// Set after creation, so the real and the empty generator alike carry the provider; none
		// of the generator constructors here takes it.
		generator.CodeReferenceProvider = codeReferenceProvider;
		return generator;
	}

	private enum Check { Bolts, PreloadedBolts, Plates, ConcreteBlocks, Anchors, Pins, BasePlateShear }

	/// <summary>
	/// Output types map to checks as written: Text selects Check.Bolts, Html selects
	/// Check.PreloadedBolts, and CBFEM, CBFEM_CalcoNet and Bolts all select Check.Anchors. Any
	/// output type not listed throws ArgumentOutOfRangeException, so GetFormulasGenerator never
	/// reaches its fallback for it.
	/// </summary>
	private static Check GetCheck(ConnOutputType outputType) => outputType switch
	{
		ConnOutputType.Text => Check.Bolts,
		ConnOutputType.Html => Check.PreloadedBolts,
		ConnOutputType.PlateCheck => Check.Plates,
		ConnOutputType.CB => Check.ConcreteBlocks,
		ConnOutputType.CBFEM or ConnOutputType.CBFEM_CalcoNet or ConnOutputType.Bolts => Check.Anchors,
		ConnOutputType.PinCheckHighStrength => Check.Pins,
		ConnOutputType.BasePlateShear => Check.BasePlateShear,
		_ => throw new System.ArgumentOutOfRangeException(nameof(outputType), outputType, null),
	};

	private FormulasGenerator? Create(Check check)
	{
		switch (codeType)
		{
			// AISC and the default branch are the only ones whose bolt generator also gets the
			// check result details and the code edition.
			case CodeType.AISC:
				return check switch
				{
					Check.Bolts => new BoltFormulasAISC(explanations, checkDetails, connectionChecks, codeEdition),
					Check.PreloadedBolts => new SlipResistantBoltFormulasAISC(explanations, codeEdition),
					Check.Plates => new PlateFormulasAISC(explanations, codeEdition),
					Check.ConcreteBlocks => new ConcreteBlockFormulasAISC(explanations, codeEdition),
					Check.Anchors => new AnchorFormulasAISC(explanations, sharedSettings, codeEdition),
					Check.BasePlateShear => new BasePlateShearFormulasAISC(explanations, codeEdition),
					_ => null,
				};
			case CodeType.CAN:
				return check switch
				{
					Check.Bolts => new BoltFormulasCAN(explanations, connectionChecks),
					Check.PreloadedBolts => new PreloadedBoltFormulasCAN(explanations),
					Check.Plates => new PlateFormulasCAN(explanations),
					Check.ConcreteBlocks => new ConcreteBlockFormulasCAN(explanations),
					Check.Anchors => new AnchorFormulasCAN(explanations, codeEdition),
					Check.BasePlateShear => new BasePlateShearFormulasCAN(explanations),
					_ => null,
				};
			case CodeType.AUS:
				return check switch
				{
					Check.Bolts => new BoltFormulasAUS(explanations, connectionChecks),
					Check.PreloadedBolts => new PreBoltFormulasAUS(explanations),
					Check.Plates => new PlateFormulasAUS(explanations),
					Check.ConcreteBlocks => new ConcreteBlockFormulasAUS(explanations),
					Check.Anchors => new AnchorFormulasAUS(explanations, codeEdition),
					Check.BasePlateShear => new BasePlateShearFormulasAUS(explanations),
					_ => null,
				};
			// IND and CHINA give anchors the shared settings, as AISC does, and have no base plate
			// shear class.
			case CodeType.IND:
				return check switch
				{
					Check.Bolts => new BoltFormulasIS(explanations, connectionChecks),
					Check.PreloadedBolts => new PreBoltFormulasIS(explanations),
					Check.Plates => new PlateFormulasIS(explanations),
					Check.ConcreteBlocks => new ConcreteBlockFormulasIS(explanations),
					Check.Anchors => new AnchorFormulasIS(explanations, sharedSettings, codeEdition),
					_ => null,
				};
			case CodeType.CHINA:
				return check switch
				{
					Check.Bolts => new BoltFormulasCHN(explanations, connectionChecks),
					Check.PreloadedBolts => new PreBoltFormulasCHN(explanations),
					Check.Plates => new PlateFormulasCHN(explanations),
					Check.ConcreteBlocks => new ConcreteBlockFormulasCHN(explanations),
					Check.Anchors => new AnchorFormulasCHN(explanations, sharedSettings, codeEdition),
					_ => null,
				};
			// With no anchor class here, an anchor check under HKG gets the empty generator, in
			// line with IsCheckOfAnchorsImplemented being false only for HKG.
			case CodeType.HKG:
				return check switch
				{
					Check.Bolts => new BoltFormulasHK(explanations, connectionChecks),
					Check.PreloadedBolts => new PreBoltFormulasHK(explanations),
					Check.Plates => new PlateFormulasHK(explanations),
					Check.ConcreteBlocks => new ConcreteBlockFormulasHK(explanations),
					_ => null,
				};
			case CodeType.RUS:
				return check switch
				{
					Check.Bolts => new BoltFormulasSNIP(explanations, connectionChecks),
					Check.PreloadedBolts => new PreBoltFormulasSNIP(explanations),
					Check.Plates => new PlateFormulasSNIP(explanations),
					Check.ConcreteBlocks => new ConcreteBlockFormulasSNIP(explanations),
					Check.Anchors => new AnchorFormulasSNIP(explanations, codeEdition),
					Check.BasePlateShear => new BasePlateShearFormulasSNIP(explanations),
					_ => null,
				};
			// Every code type not named above lands here. It is the only branch with a pin class,
			// so Check.Pins under any of the seven named codes gets the empty generator.
			default:
				// EN 1993 (with or without a national annex) and every code the connection checks follow EN for.
				return check switch
				{
					Check.Bolts => new BoltFormulasEN(explanations, checkDetails, connectionChecks, codeEdition),
					Check.PreloadedBolts => new PreloadedBoltFormulasEN(explanations, checkDetails, codeEdition),
					Check.Plates => new PlateFormulasEN(explanations),
					Check.ConcreteBlocks => new ConcreteBlockFormulasEN(explanations),
					Check.Anchors => new AnchorFormulasEN(explanations, codeEdition),
					Check.Pins => new PinFormulasEN(explanations, checkDetails),
					Check.BasePlateShear => new BasePlateShearFormulasEN(explanations),
					_ => null,
				};
		}
	}

	/// <summary>The generator of a check the design code has no formulas for: the report shows its tables only.</summary>
	private sealed class NoFormulasGenerator : FormulasGenerator
	{
		/// <summary>
		/// Returns an empty string whatever the results, so a section using it gets no formula
		/// text.
		/// </summary>
		public override string GetFormulas(ConnectionBasicTypes.IBaseCheckResData results) => string.Empty;
	}
}
