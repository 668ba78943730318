using System;
using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.AASHTO;
using CI.StructModel.Libraries.Material.American;
using CI.StructModel.Libraries.Material.AUS;
using CI.StructModel.Libraries.Material.Canadian;
using CI.StructModel.Libraries.Material.ECEN;
using CI.StructModel.Libraries.Material.SIA;
using CI.Connections.Data.Detailing;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionCheck.Common;
using PrideZa.ConnectionCheck.ConcreteBlocks.ConcreteCone;
using PrideZa.ConnectionCheck.Detailing;
using SyneLin.ConnectionCalculator;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionCheck
{
	/// <summary>The steps every code's check calculator shares.</summary>
	public static class CalculatorUtil
	{
		/// <summary>
		/// Keeps the governing result of an item over the load cases: the first result of the item is
		/// taken, and a later one replaces it when it fails where the kept one passes, or when its
		/// status is the same and its utilisation is higher.
		/// </summary>
		public static void UpdateCheckResults(IDictionary<int, IBaseCheckResData> results, IBaseCheckResData checkData, int id)
		{
			ArgumentNullException.ThrowIfNull(results);
			ArgumentNullException.ThrowIfNull(checkData);
			if (!results.TryGetValue(id, out IBaseCheckResData kept) || kept == null)
			{
				results[id] = checkData;
				return;
			}

			bool failsWhereKeptPasses = kept.CheckStatus && !checkData.CheckStatus;
			bool higherWithSameStatus = kept.CheckStatus == checkData.CheckStatus && checkData.MaxUnityCheck > kept.MaxUnityCheck;
			if (failsWhereKeptPasses || higherWithSameStatus)
			{
				results[id] = checkData;
			}
		}

		/// <summary>The value under the key; a missing key throws, naming the collection.</summary>
		public static TValue GetOrThrow<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key, string collectionName)
		{
			ArgumentNullException.ThrowIfNull(dictionary, collectionName);
			if (!dictionary.TryGetValue(key, out TValue value))
			{
				throw new KeyNotFoundException($"{collectionName} has no entry for the key {key}.");
			}

			return value;
		}

		/// <summary>The value kept for the edge segment; the type's default when the segment has none.</summary>
		public static T GetSegmentDictionaryValue<T>(IDictionary<ISegment3D, T> segmentValues, ISegment3D segment)
		{
			if (segmentValues == null || segment == null || !segmentValues.TryGetValue(segment, out T value))
			{
				return default;
			}

			return value;
		}

		/// <summary>
		/// The value kept for the edge segment under the key (an anchor id or a load case id); the
		/// type's default when there is none.
		/// </summary>
		public static T GetSegmentDictionaryValue<T>(IDictionary<ISegment3D, IDictionary<int, T>> segmentValues, ISegment3D segment, int key)
		{
			IDictionary<int, T> values = GetSegmentDictionaryValue(segmentValues, segment);
			if (values == null || !values.TryGetValue(key, out T value))
			{
				return default;
			}

			return value;
		}

		/// <summary>
		/// The shear that the given anchors of a breakout group carry together in the load case (the
		/// vector sum, global coordinates); anchors without a force add nothing.
		/// </summary>
		public static Vector3D ExtractShearBreakOutForce(ShearBreakoutAreaSegmentAnchorGroup anchorGroup, ISegment3D segment, int loadCaseId, IList<int> anchorIds)
		{
			ArgumentNullException.ThrowIfNull(anchorGroup);
			var sum = new Vector3D(0.0, 0.0, 0.0);
			if (anchorIds == null || !anchorGroup.LoadCaseAnchorShearForces.TryGetValue(loadCaseId, out IDictionary<int, Vector3D> forces))
			{
				return sum;
			}

			foreach (int id in anchorIds)
			{
				if (forces.TryGetValue(id, out Vector3D force))
				{
					sum = sum + force;
				}
			}

			return sum;
		}

		/// <summary>
		/// The yield strength of an anchor: of its reinforcing steel for reinforcement anchors (the
		/// code's characteristic yield strength), otherwise of its bolt grade.
		/// </summary>
		public static double GetAnchorYieldStrength(IOpenAnchorGrid anchorGrid, IConnector connector)
		{
			ArgumentNullException.ThrowIfNull(anchorGrid);
			ArgumentNullException.ThrowIfNull(connector);
			if (SyneLin.ConnectionCalculator.Rules.AnchorTypeExtensions.IsReinforcementAnchor(anchorGrid.AnchorTypeData))
			{
				switch (connector.Properties.Material)
				{
					case IMatReinforcementECEN en:
						return en.Fyk;
					case IMatReinforcementACI aci:
						return aci.Fy;
					case IMatReinforcementAASHTO aashto:
						return aashto.Fy;
					case IMatReinforcementCAN can:
						return can.Fsy;
					case IMatReinforcementAUS aus:
						return aus.Fsy;
					case IMatReinforcementSIA sia:
						return sia.Fsk;
				}
			}

			return connector.Properties.fy;
		}

		/// <summary>
		/// The distance, in the plane of the concrete block, between where the anchors' tension acts
		/// and where the concrete's compression acts (the lever arm z of the compression factor);
		/// 0 when the block takes no compression.
		/// </summary>
		public static double GetDistanceBetweenAnchorsTensileCenterAndConcreteCompressionCenter(IOpenAnchorGrid anchorGrid, ConcreteBlockStressData concreteBlockStressData, AnchorGeometryData anchorGeometryData)
		{
			ArgumentNullException.ThrowIfNull(anchorGrid);
			ArgumentNullException.ThrowIfNull(anchorGeometryData);
			if (concreteBlockStressData?.NormalForceResultantPosition == null || anchorGeometryData.TensileCenter == null)
			{
				return 0.0;
			}

			Vector3D between = AnalyticGeometryCalculator.GetVectorFromPoints(concreteBlockStressData.NormalForceResultantPosition, anchorGeometryData.TensileCenter);
			Vector3D normal = anchorGrid.ConcreteBlock.LCS.AxisZ.Normalize;
			Vector3D inPlane = between - normal * (between | normal);
			return inPlane.Magnitude;
		}

		/// <summary>
		/// The spacing s of the side-face blow-out check: the distance to the nearest anchor of the
		/// group; infinite for a lone anchor, so its blow-out is not reduced for spacing.
		/// </summary>
		public static double GetMinimumSpacingBetweenAnchorsForSidefaceBlowoutCalculation(AnchorGeometryData anchorGeometryData)
		{
			ArgumentNullException.ThrowIfNull(anchorGeometryData);
			return anchorGeometryData.MinimumAnchorSpacing > 0.0 ? anchorGeometryData.MinimumAnchorSpacing : double.PositiveInfinity;
		}

		/// <summary>True when all anchor grids use one kind of anchor.</summary>
		public static bool AreBasePlatesAnchorsOfSameType(IEnumerable<IOpenAnchorGrid> anchorGrids)
		{
			return (anchorGrids ?? Enumerable.Empty<IOpenAnchorGrid>()).Select(g => g.AnchorTypeData).Distinct().Count() <= 1;
		}

		/// <summary>
		/// Enters a result for each butt (and complete penetration) weld that is taken as full strength
		/// and not checked by stresses: the weld passes with no utilisation, and its detailing is
		/// checked when the settings ask for detailing.
		/// </summary>
		public static void SetButtWelds(WeldStructData weldStructData, IDictionary<int, IBaseCheckResData> results, CodeType codeType, IDetailingConstraints detailingConstraints, Steel steelSettings)
		{
			ArgumentNullException.ThrowIfNull(weldStructData);
			ArgumentNullException.ThrowIfNull(results);
			foreach (KeyValuePair<int, IOpenWeld> weld in weldStructData.ConnectionWelds)
			{
				if (weld.Value == null || !weld.Value.WeldType.IsButtWeld() || weld.Value.WeldType.IsCJPChecked())
				{
					continue;
				}

				var weldCheckData = new WeldCheckResDataExt
				{
					Id = weld.Key,
					Name = weld.Value.Name,
					Thickness = weld.Value.Thickness,
					WeldType2 = weld.Value.WeldType,
					MaterialName = weld.Value.Material?.Name,
					MaxUnityCheck = 0.0,
					CheckStatus = true,
					IsDetailingStatusOK = true,
					IsDetailingStatusForReportOK = true,
				};
				CheckWeldsDetailing(codeType, weld.Value, weldCheckData, detailingConstraints, steelSettings);
				UpdateCheckResults(results, weldCheckData, weld.Key);
			}
		}

		/// <summary>
		/// Checks the weld's size against the smallest fillet weld the code allows for the parts it
		/// joins, when the settings ask for detailing; the result's detailing status and list follow.
		/// Only fillet welds have a smallest size.
		/// </summary>
		public static void CheckWeldsDetailing(CodeType codeType, IOpenWeld weld, WeldCheckResDataExt weldCheckData, IDetailingConstraints detailingConstraints, Steel steelSettings)
		{
			ArgumentNullException.ThrowIfNull(weld);
			ArgumentNullException.ThrowIfNull(weldCheckData);
			if (steelSettings?.CalculationCommon?.Analysis?.AnalysisGeneral?.Detailing != true || detailingConstraints == null)
			{
				return;
			}

			var detailingChecks = new DetailingChecksWeld();
			if (weld.WeldType.IsFillet())
			{
				double minimumThroat = detailingConstraints.GetMinimumFilletWeldThroat(weld);
				if (weld.Thickness < minimumThroat)
				{
					detailingChecks.AppendDetailingCheck(new DetailingCheckOfType(DetailingCheckType.WLDA05, "a", weld.Thickness, minimumThroat) { TargetElementName = weld.Name });
				}
			}

			weldCheckData.IsDetailingStatusOK = detailingChecks.AreAllDetailingChecksSatisfying();
			weldCheckData.IsDetailingStatusForReportOK = detailingChecks.IsDetailingStatusForReportOK();
			weldCheckData.DetailingChecksWeld = detailingChecks;
		}
	}
}
