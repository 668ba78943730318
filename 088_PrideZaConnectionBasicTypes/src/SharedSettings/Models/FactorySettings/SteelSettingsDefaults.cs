/*
 * Builds the factory default settings of SteelCommon and each of the eight code roots. Each code
 * method first fills the root's own sections (Calculation, and also Seismicity for US) in an
 * object initializer. It then hands the object to WithCommon, which fills the sections declared on
 * Steel and sets the code's slip and concrete friction coefficients. The metric and imperial
 * factory providers call these methods with their UnitSystem. Every call builds a new object tree,
 * so no two providers or calls share an instance.
 */
using System;
using CI.ApplicationSettings.PreDesign;
using CI.StructModel.Libraries.Material;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.Hierarchy.EltezaModels;
using PrideZa.SharedSettings.Models;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
	/// <summary>
	/// The factory defaults of the steel settings of each code: the partial factors and rules of
	/// the code's standards. Values are in SI units in both unit systems; the defaults hold no
	/// length, so the imperial defaults equal the metric ones.
	/// </summary>
	internal static class SteelSettingsDefaults
	{
		/// <summary>The sections all codes share, with the code's friction coefficients.</summary>
		public static T WithCommon<T>(T steel, UnitSystem unitSystem, double slipFriction, double concreteFriction)
			where T : Steel
		{
			// WithCommon assigns every section declared on Steel, overwriting whatever the caller
			// put there. The code methods therefore set only their own sections in the
			// initializer, and anything they set here would be lost.
			steel.Project = new ProjectSettings { ProjectIdentification = new ProjectIdentification { ProjectDate = new DateTime(2000, 1, 1) } };
			// NoRegion returns a new EltezaRegion on each call, so the defaults of different roots
			// never share one region object.
			steel.Elteza = new EltezaSettings { Ember = new EltezaEmberSettings { SelectedRegion = EltezaEmberDefaults.NoRegion() } };

			// No grade chosen: the project takes the grade its library item names.
			steel.Materials = new MaterialsSettings
			{
				MaterialDefaults = new MaterialDefaults
				{
					SteelGradeOpenRolledSections = new MprlItemIdentifier(),
					SteelGradePlates = new MprlItemIdentifier(),
					SteelGradeAngles = new MprlItemIdentifier(),
					SteelGradeChannels = new MprlItemIdentifier(),
					SteelGradeHollowStructuralSections = new MprlItemIdentifier(),
				},
			};
			// The two friction arguments land in separate branches of this tree. For example, US
			// passes 0.3 and 0.55, so SteelUS gets FrictionCoefficientInSlipResistance = 0.3 under
			// AnalysisGeneral and FrictionCoefficientConcrete = 0.55 under ConcreteBlock. The
			// pairs differ by code: EN, IND and Common use 0.3/0.2, CAN matches US, HKG and AUS
			// use 0.35/0.2, CHN uses 0.35/0.4, and RU uses 0.42/0.2.
			steel.CalculationCommon = new CalculationCommon
			{
				Analysis = new AnalysisCommon
				{
					AnalysisGeneral = new AnalysisGeneralCommon
					{
						AnalysisMaterialModel = AnalysisMaterialModel.Bilinear,
						Detailing = true,
						FrictionCoefficientInSlipResistance = slipFriction,
					},
					ConcreteBlock = new ConcreteBlockCommon
					{
						FrictionCoefficientConcrete = concreteFriction,

						// A multiple of the anchor diameter (the settings grids accept 1 to 20): the
						// free length 8 d of EN 1993-1-8 table 6.11.
						AnchorLengthForStiffnessCalculation = 8.0,
					},
				},
			};
			// DefaultAccToDesignCode is also the fallback of
			// GetValidWeldSizeTypeOrDefaultAccToDesignCode. Whether or not the code lets the user
			// choose a weld size type, that method returns this value unchanged, so the default
			// stays valid for every code.
			steel.Design = new DesignSettings
			{
				General = new DesignGeneral { General = new DesignGeneralOptions { WeldSizeIndicationMethod = WeldSizeType.DefaultAccToDesignCode } },
			};
			// WithCommon returns the same instance it was given, typed as T. Each code method can
			// therefore pass a new root straight through and return, for example, SteelEN without
			// a cast.
			return steel;
		}

		/// <summary>
		/// SteelCommon has no sections of its own, so its defaults are just the shared sections. It
		/// uses the same 0.3 slip and 0.2 concrete friction as EN and IND.
		/// </summary>
		public static SteelCommon Common(UnitSystem unitSystem) => WithCommon(new SteelCommon(), unitSystem, 0.3, 0.2);

		/// <summary>EN 1993-1-8 and EN 1992-4.</summary>
		public static SteelEN EN(UnitSystem unitSystem) => WithCommon(
			new SteelEN
			{
				Calculation = new CalculationEN
				{
					Analysis = new AnalysisEN
					{
						AnalysisGeneral = new AnalysisGeneralEN { ConcreteBreakoutResistance = ConeBreakoutCheckType.TensionConeAndShearEdgeFailure, PretensionForceFactorK = 0.7 },
						CodeFactors = new CodeFactorsEN { GammaM0 = 1.0, GammaM2 = 1.25, GammaM3 = 1.25, GammaMfi = 1.0, GammaMu = 1.1, GammaC = 1.5, GammaInst = 1.2 },
						ConcreteBlock = new ConcreteBlockEN { AlphaCc = 1.0, CrackedConcrete = true, JointCoefficientBettaj = 0.67 },
					},
					Checks = new ChecksEN { ApplyBetapInfluenceInFvRd = true, DecreasingNRdsOfAnchorsCutThread = 0.85, UseLimitedDeformationsDueToBearing = false },
				},
			},
			unitSystem,
			0.3,
			0.2);

		/// <summary>AISC 360 and ACI 318.</summary>
		public static SteelUS US(UnitSystem unitSystem) => WithCommon(
			new SteelUS
			{
				Calculation = new CalculationUS
				{
					Analysis = new AnalysisUS
					{
						AnalysisGeneral = new AnalysisGeneralUS { BaseMetalCapacityAtFusionFace = false, ConcreteBreakoutResistance = ConeBreakoutCheckType.TensionConeAndShearEdgeFailure, DeformationAtBoltHoleAtServiceLoadIsDesignConsideration = true },
						CodeFactors = new CodeFactorsUS
						{
							LRFD = new CodeFactorsLRFDUS
							{
								TensileAndShearStrengthBolts = 0.75,
								CombinedTensileAndShearStrengthBolts = 0.75,
								BearingAtBoltHoles = 0.75,
								SlipResistantJoint = 1.0,
								FilletWelds = 0.75,
								MaterialResistanceFactor = 0.9,
								StrengthReductionFactorForAnchorsInTension = 0.75,
								StrengthReductionFactorForAnchorsInShear = 0.65,
								StrengthModificationFactorForAnchorsInTension = 1.0,
								StrengthModificationFactorForAnchorsInShear = 1.0,
								StrengthReductionCoefficientForReinforcement = 0.75,
							},
							ASD = new CodeFactorsASDUS
							{
								TensileAndShearStrengthBolts = 2.0,
								CombinedTensileAndShearStrengthBolts = 2.0,
								BearingAtBoltHoles = 2.0,
								SlipResistantJoint = 1.5,
								FilletWelds = 2.0,
								MaterialSafetyFactor = 1.67,
							},
						},
						ConcreteBlock = new ConcreteBlockUS { CrackedConcrete = true, ConcreteLoadedAreaStressCutOff = 0.1 },
					},
					Checks = new ChecksUS { DistanceBetweenBolts = 2.67, AnchorDetailingMinimumPitch = 4.0 },
				},
				Seismicity = new SeismicityUS { PrequalifiedConnection = false, FrameSystem = MomentFrameSystem.SMF, ConnectionType = PrequalifiedConnectionType.RBS },
			},
			unitSystem,
			0.3,
			0.55);

		/// <summary>Code of Practice for the Structural Use of Steel 2011 (Hong Kong).</summary>
		public static SteelHKG HKG(UnitSystem unitSystem) => WithCommon(
			new SteelHKG
			{
				Calculation = new CalculationHKG
				{
					Analysis = new AnalysisHKG
					{
						AnalysisGeneral = new AnalysisGeneralHKG { FilletWeldCheck = WeldCheckMethodHK.Simplified_HK },
						CodeFactors = new CodeFactorsHKG { GammaM = 1.0, GammaM1 = 1.0, GammaM2 = 1.2 },
					},
					Checks = new ChecksHKG { BracedSystem = true, DistanceBetweenBolts = 2.5 },
				},
			},
			unitSystem,
			0.35,
			0.2);

		/// <summary>GB 50017 and JGJ 145 (China).</summary>
		public static SteelCHN CHN(UnitSystem unitSystem) => WithCommon(
			new SteelCHN
			{
				Calculation = new CalculationCHN
				{
					Analysis = new AnalysisCHN
					{
						AnalysisGeneral = new AnalysisGeneralCHN { ConcreteBreakoutResistance = ConeBreakoutCheckType.TensionConeAndShearEdgeFailure, WeldLoading = WeldLoadTypeCHN.Static },
						CodeFactors = new CodeFactorsCHN { GammaRsN = 1.2, GammaRsV = 1.2, GammaRcN = 2.15, GammaRcV = 1.8, GammaRcp = 2.15 },
						ConcreteBlock = new ConcreteBlockCHN { IsCrackedConcrete = true, IsReinforcedConcrete = false },
					},
					Checks = new ChecksCHN
					{
						DistanceBetweenBolts = 3.0,
						BoltToEdgeDistanceParallelToLoad = 2.0,
						BoltToEdgeDistancePerpendicularToLoadBearing = 1.5,
						BoltToEdgeDistancePerpendicularToLoadPreloaded = 1.5,
						BracedSystem = true,
					},
				},
			},
			unitSystem,
			0.35,
			0.4);

		/// <summary>SP 16.13330 (Russia).</summary>
		public static SteelRU RU(UnitSystem unitSystem) => WithCommon(
			new SteelRU
			{
				Calculation = new CalculationRU
				{
					Analysis = new AnalysisRU
					{
						AnalysisGeneral = new AnalysisGeneralRU { FactorForAnchorLoadingType = 1.0, FrictionJointServiceFactor = FrictionJointServiceFactorSNIP.Default, PreloadedBoltsLoadType = PreloadedBoltsLoadTypeSNIP.StaticLoad },
						CodeFactors = new CodeFactorsRU
						{
							ServiceFactorGammaC = 1.0,
							FactorForAnchorInstalationGammaNc = 1.2,
							FactorForAnchorInstalationGammaNp = 1.2,
							FactorForAnchorInstalationGammaVc = 1.2,
							FactorForAnchorInstalationGammaVcp = 1.2,
							FactorForConcreteGammaBt = 1.0,
						},
						ConcreteBlock = new ConcreteBlockRU { CrackedConcrete = true, FactorForConcretePryoutFailure = 2.0 },
					},
					Checks = new ChecksRU { BracedSystem = true, DetailingAnchorSpacing = 4.0 },
				},
			},
			unitSystem,
			0.42,
			0.2);

		/// <summary>AS 4100 and AS/NZS 5216 (Australia).</summary>
		public static SteelAUS AUS(UnitSystem unitSystem) => WithCommon(
			new SteelAUS
			{
				Calculation = new CalculationAUS
				{
					Analysis = new AnalysisAUS
					{
						AnalysisGeneral = new AnalysisGeneralAUS { ConcreteBreakoutResistance = ConeBreakoutCheckType.TensionConeAndShearEdgeFailure },
						CodeFactors = new CodeFactorsAUS
						{
							BoltsInTensionAndShear = 0.8,
							StructuralSteelPlyInBearing = 0.9,
							Welds = 0.8,
							PreloadedBolts = 0.7,
							ConcreteInBearing = 0.6,
							AnchorsConcreteFailureModes = 0.7,
							StrengthReductionCoefficientForReinforcementN = 0.8,
							StrengthReductionCoefficientForReinforcementL = 0.8,
						},
						ConcreteBlock = new ConcreteBlockAUS { AnchorTensileCalculation = AnchorTensileCalculationAUS.ASNZS5216, CrackedConcrete = true },
					},
					Checks = new ChecksAUS { DistanceBetweenBolts = 2.5, DistanceBetweenBoltsAndEdge = 1.5, AnchorDetailingMinimumPitch = 4.0 },
				},
			},
			unitSystem,
			0.35,
			0.2);

		/// <summary>CSA S16 and CSA A23.3 (Canada).</summary>
		public static SteelCAN CAN(UnitSystem unitSystem) => WithCommon(
			new SteelCAN
			{
				Calculation = new CalculationCAN
				{
					Analysis = new AnalysisCAN
					{
						AnalysisGeneral = new AnalysisGeneralCAN { BaseMetalCapacityAtFusionFace = true, ConcreteBreakoutResistance = ConeBreakoutCheckType.TensionConeAndShearEdgeFailure },
						CodeFactors = new CodeFactorsCAN { BoltsPhib = 0.8, StructuralSteelPhi = 0.9, WeldPhiw = 0.67 },
						ConcreteBlock = new ConcreteBlockCAN { CrackedConcrete = true },
					},
					Checks = new ChecksCAN { DistanceBetweenBolts = 2.7, AnchorDetailingMinimumPitch = 4.0 },
				},
			},
			unitSystem,
			0.3,
			0.55);

		/// <summary>IS 800 (India).</summary>
		public static SteelIND IND(UnitSystem unitSystem) => WithCommon(
			new SteelIND
			{
				Calculation = new CalculationIND
				{
					Analysis = new AnalysisIND
					{
						AnalysisGeneral = new AnalysisGeneralIND { ConcreteBreakoutResistance = ConeBreakoutCheckType.TensionConeAndShearEdgeFailure, ConcreteInCompressionCheck = CrtCompCheckIS.IS800_2007 },
						CodeFactors = new CodeFactorsIND { GammaM0 = 1.1, GammaM1 = 1.25, GammaMb = 1.25, GammaMf = 1.25, GammaMw = 1.25, GammaC = 1.5, GammaInst = 1.2 },
						ConcreteBlock = new ConcreteBlockIND { IsCrackedConcrete = true },
					},
					Checks = new ChecksIND { DistanceBetweenBolts = 2.5, DistanceBetweenBoltsAndEdge = 1.5, BoltMaximumGripLength = 8.0, BracedSystem = true },
				},
			},
			unitSystem,
			0.3,
			0.2);
	}
}
