/*
 * Builds linear dimensions for a timber connecting plate connection and appends them to the
 * caller's list. DrawDimensionLinesTimberConnectingPlate sorts the given parts by PartType and
 * returns early when the tongue plate, the connection lid inserted plate or its matching fastener
 * grid is absent. It then builds point chains in global coordinates from bolt positions, offsets
 * along plate axes, the member bounding box and plate outlines. Each group of chains becomes one
 * LinearDimension with an axis system derived from a plate LCS, a position, a side and collision
 * points. The member-box chain and both tongue thickness dimensions are always added once the grid
 * is found; the lid, bolt and inserted-plate dimensions depend on which parts exist.
 */
using CI;
using CI.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace PrideZa.SteelCommon.Scene3D.Dimensions
{
	//Connection Dimension Class for Dim Generator
	public sealed partial class DimensionSceneGeometry
	{
		private void DrawDimensionLinesTimberConnectingPlate(ITimberConnectingPlateParam tcpl, IConnectedBeam beam,
			IEnumerable<IConnectionPart> plates, IConnectionModel model, List<ConnectionDimension> dimensions)
		{
			// These queries are deferred, so the type filter runs again each time they are
			// enumerated, as connectionTonguePlates is in Except and connectionLids is in the lid
			// loop; parts that are not IPlate are dropped.
			var insertedPlates = plates.Where(plt => plt is IPlate p && p.PartType == PartType.InsertedPlate).Select(p => p as IPlate);

			var connectionTonguePlates = plates.Where(plt => plt is IPlate p && p.PartType == PartType.ConnectionTonguePlate).Select(p => p as IPlate);
			var connectionLids = plates.Where(plt => plt is IPlate p && p.PartType == PartType.ConnectionLid).Select(p => p as IPlate);
			var connectionLidInsertedPlates = plates.Where(plt => plt is IPlate p && p.PartType == PartType.ConnectionLidInsertedPlate).Select(p => p as IPlate);

			var connectedMember = tcpl.ConnectedMember;
			// First() throws if the connected member has no plates, so at least one member plate
			// is a precondition.
			var connectedMemberPlate = connectedMember.Plates.Values.First();
			// Only the first part of each type is dimensioned; the inserted plate and lid are
			// optional and checked for null further down.
			var insertedPlate = insertedPlates.FirstOrDefault();
			var connectionTonguePlate = connectionTonguePlates.FirstOrDefault();
			var connectionLidPlate = connectionLids.FirstOrDefault();
			var connectionLidInsertedPlate = connectionLidInsertedPlates.FirstOrDefault();

			// the required plates are not in the plates
			if (connectionLidInsertedPlate == null || connectionTonguePlate == null)
				return;

			// Each outer list holds the chains of one LinearDimension, and each inner list is one
			// chain of global points.
			IList<IList<IPoint3D>> gcsChainPoints1 = new List<IList<IPoint3D>>();
			IList<IList<IPoint3D>> gcsChainPoints2 = new List<IList<IPoint3D>>();
			IList<IList<IPoint3D>> overallDimSizeWPoints = new List<IList<IPoint3D>>();
			IList<IList<IPoint3D>> overallDimSizeXPoints = new List<IList<IPoint3D>>();
			IList<IList<IPoint3D>> allLCSPoints_2 = new List<IList<IPoint3D>>();
			IList<IList<IPoint3D>> privateLCSPoints = new List<IList<IPoint3D>>();
			IList<IList<IPoint3D>> publicLCSPoints = new List<IList<IPoint3D>>();
			IList<IList<IPoint3D>> publicLCSPoints_2 = new List<IList<IPoint3D>>();
			IList<IPoint3D> gcsPointsChainDim1 = new List<IPoint3D>();
			IList<IPoint3D> gcsPointsChainDim1_2 = new List<IPoint3D>();
			IList<IPoint3D> overallDimInsertedPlatePoints = new List<IPoint3D>();
			IList<IPoint3D> overallDimInsertedPlatePoints_2 = new List<IPoint3D>();
			IList<IPoint3D> privateLCSPointsChainDim1 = new List<IPoint3D>();
			IList<IPoint3D> privateLCSPointsChainDim2 = new List<IPoint3D>();
			IList<IPoint3D> privateLCSPointsChainDim2_2 = new List<IPoint3D>();
			IList<IPoint3D> privateLCSPointsChainDim2_3 = new List<IPoint3D>();
			IList<IPoint3D> tongueWidthChainWithBolts = new List<IPoint3D>();
			IList<IPoint3D> tongueWidthChain = new List<IPoint3D>();
			IList<IPoint3D> tonguePlateBoxCorners = new List<IPoint3D>();
			// Three separate collision sets: all non-tongue plates plus member plates, the member
			// plate alone, and the tongue plate alone.
			List<IPoint3D> outlineCollisionPoints = new List<IPoint3D>();
			List<IPoint3D> memberPlateCollisionPoints = new List<IPoint3D>();
			List<IPoint3D> tonguePlateCollisionPoints = new List<IPoint3D>();
			// Tongue plates stay out of this collision set. Their outline goes into
			// tonguePlateCollisionPoints and is used only by the thickness dimensions.
			List<IConnectionPart> outlinePlates = plates.Except(connectionTonguePlates).ToList();
			// Member plates are added so dimensions also avoid the timber member outline.
			outlinePlates.AddRange(tcpl.ConnectedMember.Plates.Values);
			// collect the outline points of all connection plates
			foreach (var plate in outlinePlates)
			{
				// The cast needs every remaining part to be an IPlate; any other part type throws
				// InvalidCastException here.
				GeomOperation.ConvertPolylineToPointList(((IPlate)plate).Geometry.Outline, outlineCollisionPoints, false, 15);
			}
			GeomOperation.ConvertPolylineToPointList(tcpl.ConnectedMember.Plates.Values.First().Geometry.Outline, memberPlateCollisionPoints, false, 15);
			GeomOperation.ConvertPolylineToPointList(connectionTonguePlate.Geometry.Outline, tonguePlateCollisionPoints, false, 15);

			// Tongue plate LCS turned 90° about its own Y axis; used by the main chain and the
			// overall height dimension.
			var insertedPlateLCS = new Matrix44(connectionTonguePlate.LCS);
			insertedPlateLCS.Rotate(Math.PI / 2.0, insertedPlateLCS.AxisY);
			var connectionLidInsertedPlateLCS = new Matrix44(insertedPlateLCS);
			// A further 90° turn about Z of the previous frame, used by the tongue width and
			// member-box chains.
			connectionLidInsertedPlateLCS.Rotate(Math.PI / 2, connectionLidInsertedPlateLCS.AxisZ);
			IFastenerGrid fastenerGridInsertedPlate = null;
			IFastenerGrid fastenerGridConnectionTonguePlate = null;
			// Grids are matched to these fastening objects by reference identity, not by equal
			// values.
			IFastening fastenerParamInsertedPlate = tcpl.FasteningOnInsertedPlate;
			IFastening fastenerParamConnectionTonguePlate = tcpl.FasteningOnTonguePlate;
			// Takes the first grid on the lid inserted plate whose Parameters is this exact
			// instance; without it nothing is drawn.
			var insertedPlateFastenerGrids = model.GetFastenerGridsOnPlate(connectionLidInsertedPlate);

			foreach (var fastenerGrid in insertedPlateFastenerGrids)
			{
				if (ReferenceEquals(fastenerGrid.Parameters, fastenerParamInsertedPlate))
				{
					fastenerGridInsertedPlate = fastenerGrid;
					break;
				}
			}

			if (fastenerGridInsertedPlate == null)
				return;
			double plateTh = 0.01;
			if (insertedPlate != null)
				plateTh = insertedPlate.Thickness;
			else if (connectionTonguePlate != null)
				plateTh = connectionTonguePlate.Thickness;
			// Each zero parameter falls back to the value before it: with PlateThickness,
			// Thickness and ConnectionLidThickness all zero and a 0.012 inserted plate,
			// cInsertedTh is 0.012; with only Thickness = 0.02 set, it is 0.02.
			double cPlateTh = tcpl.PlateThickness.IsZero() ? plateTh : tcpl.PlateThickness;
			double cTongueTh = tcpl.Thickness.IsZero() ? cPlateTh : tcpl.Thickness;
			double cInsertedTh = tcpl.ConnectionLidThickness.IsZero() ? cTongueTh : tcpl.ConnectionLidThickness;

			// inserted plate   TIMBER
			var insertedPlateBoltPointsX = GetDimensionLinePointsWithoutBegin(false, fastenerGridInsertedPlate.LCS, fastenerParamInsertedPlate).ToList();
			// Without X bolt points, the extensions, height and tongue dimensions are all skipped
			// and the main chain dimension still gets an empty first chain.
			if (insertedPlateBoltPointsX.Count > 0)
			{
				// bolt distance points on the inserted plate
				gcsPointsChainDim1.AddRange(insertedPlateBoltPointsX);
				// extend the last bolt distances point
				IPoint3D gcsPointFromIPPointSetGcs = new Point3D(insertedPlateBoltPointsX.Last());
				// Round trip through the lid inserted plate LCS: last bolt at local X 0.3 with
				// InsertedPlateBoltEndOffset 0.05 ends at X 0.35, then goes back to global.
				IPoint3D gcsPointFromIPPointLcsP = connectionLidInsertedPlate.LCS.TransformToLCS(gcsPointFromIPPointSetGcs);
				// offset of last bolt distances
				gcsPointFromIPPointLcsP.X += tcpl.InsertedPlateBoltEndOffset;
				// to Gcs
				gcsPointFromIPPointSetGcs = connectionLidInsertedPlate.LCS.TransformToGCS(gcsPointFromIPPointLcsP);
				gcsPointsChainDim1.Add(gcsPointFromIPPointSetGcs);

				IPoint3D gridOriginPoint = new Point3D(fastenerGridInsertedPlate.LCS.Origin);
				gcsPointsChainDim1.Add(gridOriginPoint);

				// after upper points, now connection lid points
				IPoint3D lidPointGcs = new Point3D(gridOriginPoint);
				IPoint3D lidPointLcs = connectionLidInsertedPlate.LCS.TransformToLCS(lidPointGcs);
				// The lid point lies one lid thickness behind the grid origin along local X.
				lidPointLcs.X -= cInsertedTh;
				lidPointGcs = connectionLidInsertedPlate.LCS.TransformToGCS(lidPointLcs);
				gcsPointsChainDim1.Add(lidPointGcs);

				// collect dimensions for collision detection
				privateLCSPointsChainDim2.Add(gridOriginPoint);
				privateLCSPointsChainDim2.Add(gcsPointFromIPPointSetGcs);

				if (connectionLidPlate != null)
				{
					// Second chain: from the lid point back by ConnectionTongueLength along local
					// X, e.g. 0.15 behind it.
					gcsPointsChainDim1_2.Add(lidPointGcs);

					// length of connection tongue
					IPoint3D tongueEndPointGcs = new Point3D(lidPointGcs);
					IPoint3D tongueEndPointLcs = connectionLidInsertedPlate.LCS.TransformToLCS(tongueEndPointGcs);
					tongueEndPointLcs.X -= tcpl.ConnectionTongueLength;
					tongueEndPointGcs = connectionLidInsertedPlate.LCS.TransformToGCS(tongueEndPointLcs);
					gcsPointsChainDim1_2.Add(tongueEndPointGcs);

					IEnumerable<IFastenerGrid> fastenerPlates = null;
					// Stops at the first lid carrying a grid with the tongue fastening; if none
					// matches, fastenerPlates keeps the last lid's grids and the search below
					// finds no grid.
					foreach (IPlate fastenedPlate in connectionLids)
					{
						fastenerPlates = model.GetFastenerGridsOnPlate(fastenedPlate);
						if (fastenerPlates != null && fastenerPlates.Any(g => ReferenceEquals(g.Parameters, fastenerParamConnectionTonguePlate)))
							break;
					}

					if (fastenerParamConnectionTonguePlate != null && fastenerPlates != null)
					{
						foreach (IFastenerGrid fastenerGrid in fastenerPlates)
						{
							if (ReferenceEquals(fastenerGrid.Parameters, fastenerParamConnectionTonguePlate))
							{
								fastenerGridConnectionTonguePlate = fastenerGrid;
								break; // once a grid is found, stop the loop as there is only one grid
							}
						}

						if (fastenerGridConnectionTonguePlate != null)
						{
							// The tongue bolt points go from the grid start and extend the first
							// chain.
							var tonguePlateBoltPointsX = GetDimensionLinePointsFromBegin(false, fastenerGridConnectionTonguePlate.LCS,
								fastenerParamConnectionTonguePlate).ToList();
							if (tonguePlateBoltPointsX.Count > 0)
							{
								gcsPointsChainDim1.AddRange(tonguePlateBoltPointsX);
							}
						}
					}

					if (insertedPlate != null)
					{
						IPoint3D insertedPlateMidPoint = new Point3D(insertedPlate.LCS.Origin);
						IPoint3D insertedPlateMidPointLcs = insertedPlate.LCS.TransformToLCS(insertedPlateMidPoint);
						// Half of PlateWidth along the inserted plate's local X, e.g. width 0.2
						// gives an offset of 0.1 from its origin.
						insertedPlateMidPointLcs.X += tcpl.PlateWidth * 0.5;
						insertedPlateMidPoint = insertedPlate.LCS.TransformToGCS(insertedPlateMidPointLcs);
						gcsPointsChainDim1.Add(insertedPlateMidPoint);
					}

					// overall height
					IPoint3D heightStartPointGcs = lidPointGcs;

					IPoint3D heightEndPointGcs = new Point3D(lidPointGcs);
					IPoint3D heightEndPointLcs = connectionLidInsertedPlate.LCS.TransformToLCS(heightEndPointGcs);
					// Overall height runs from the lid point back by ConnectionXposition along
					// local X.
					heightEndPointLcs.X -= tcpl.ConnectionXposition;
					heightEndPointGcs = connectionLidInsertedPlate.LCS.TransformToGCS(heightEndPointLcs);
					privateLCSPointsChainDim1.Add(heightStartPointGcs);
					privateLCSPointsChainDim1.Add(heightEndPointGcs);
					overallDimSizeXPoints.Add(privateLCSPointsChainDim1);

					// create dimension
					var lenDimHeight = new LinearDimension(overallDimSizeXPoints)
					{
						DimensionPosition = 0.1,
						LCS = insertedPlateLCS,
						OppositeSide = true,
						CollisionPoints = memberPlateCollisionPoints
					};

					dimensions.Add(lenDimHeight);

					// tongue width
					double tongueWidth = tcpl.ConnectionTongueWidth;

					// top of tongue
					IPoint3D tongueTopGcs = new Point3D(connectionLidPlate.LCS.Origin);
					IPoint3D tongueTopLcs = connectionLidPlate.LCS.TransformToLCS(tongueTopGcs);
					// Tongue edges lie half the width either side of the lid origin along its
					// local Y: width 0.1 gives +0.05 and −0.05.
					tongueTopLcs.Y += tongueWidth * 0.5;
					tongueTopGcs = connectionLidPlate.LCS.TransformToGCS(tongueTopLcs);

					// bottom of tongue
					IPoint3D tongueBottomGcs = new Point3D(connectionLidPlate.LCS.Origin);
					IPoint3D tongueBottomLcs = connectionLidPlate.LCS.TransformToLCS(tongueBottomGcs);
					tongueBottomLcs.Y -= tongueWidth * 0.5;
					tongueBottomGcs = connectionLidPlate.LCS.TransformToGCS(tongueBottomLcs);

					// Bolt points join the tongue-edge chain only when the tongue fastening and
					// its grid on a lid are available. The edges-only chain below is always added.
					if (fastenerParamConnectionTonguePlate != null && fastenerPlates != null && fastenerGridConnectionTonguePlate != null)
					{
						var tonguePlateBoltPoints = GetDimensionLinePointsWithoutBegin(true, fastenerGridConnectionTonguePlate.LCS, fastenerParamConnectionTonguePlate).ToList();
						if (tonguePlateBoltPoints.Count > 0)
						{
							tongueWidthChainWithBolts.AddRange(tonguePlateBoltPoints);
						}

						tongueWidthChainWithBolts.Add(tongueTopGcs);
						tongueWidthChainWithBolts.Add(tongueBottomGcs);
						// Bolt chain is added before the edges-only chain, so with bolts the
						// dimension has two chains, otherwise one.
						privateLCSPoints.Add(tongueWidthChainWithBolts);
					}

					tongueWidthChain.Add(tongueTopGcs);
					tongueWidthChain.Add(tongueBottomGcs);
					privateLCSPoints.Add(tongueWidthChain);

					var lenDimTongueWidth = new LinearDimension(privateLCSPoints)
					{
						DimensionPosition = 0.1,
						LCS = connectionLidInsertedPlateLCS,
						OppositeSide = false,
						CollisionPoints = memberPlateCollisionPoints
					};

					dimensions.Add(lenDimTongueWidth);
				}
			}

			// The main dimension has two or three chains: the bolt chain, the tongue length chain
			// when a lid exists, and the grid origin to end offset pair.
			gcsChainPoints1.Add(gcsPointsChainDim1);
			if (connectionLidPlate != null)
				gcsChainPoints1.Add(gcsPointsChainDim1_2);
			gcsChainPoints1.Add(privateLCSPointsChainDim2);

			var lenDim_1 = new LinearDimension(gcsChainPoints1)
			{
				DimensionPosition = 0.08,
				LCS = insertedPlateLCS,
				OppositeSide = false,
				CollisionPoints = outlineCollisionPoints
			};

			dimensions.Add(lenDim_1);

			// Only the Y and Z extents of this box are used, placed at X = 0 in the lid inserted
			// plate axes.
			var boundingBoxInLCS = connectedMember.BoundingBoxInLcs;

			IMatrix44 lidInsertedPlateAxes = connectionLidInsertedPlate.LCS;
			IPoint3D memberBoxMinGcs = lidInsertedPlateAxes.TransformToGCS(new Point3D(0, boundingBoxInLCS.MinimumValue.Y, boundingBoxInLCS.MinimumValue.Z));
			IPoint3D memberBoxMaxGcs = lidInsertedPlateAxes.TransformToGCS(new Point3D(0, boundingBoxInLCS.MaximumValue.Y, boundingBoxInLCS.MaximumValue.Z));

			IPoint3D memberBoxMinLcs = lidInsertedPlateAxes.TransformToLCS(memberBoxMinGcs);
			IPoint3D memberBoxMaxLcs = lidInsertedPlateAxes.TransformToLCS(memberBoxMaxGcs);

			// edges of the member bounding box
			var memberBoxRect = new Rect(new Point(memberBoxMinLcs.Y, memberBoxMinLcs.Z), new Point(memberBoxMaxLcs.Y, memberBoxMaxLcs.Z));
			IPoint3D boxEnd0Lcs = new Point3D(memberBoxRect.Left, memberBoxRect.Top, 0);
			IPoint3D boxEnd0Gcs = lidInsertedPlateAxes.TransformToGCS(boxEnd0Lcs);

			IPoint3D boxEnd1Lcs = new Point3D(memberBoxRect.Left, memberBoxRect.Bottom, 0);
			IPoint3D boxEnd1Gcs = lidInsertedPlateAxes.TransformToGCS(boxEnd1Lcs);

			privateLCSPointsChainDim2_2.Add(boxEnd0Gcs);
			privateLCSPointsChainDim2_2.Add(boxEnd1Gcs);

			// The grid's Y bolt row follows the two box edges in the same chain.
			var insertedPlateBoltPointsY = GetDimensionLinePointsWithoutBegin(true, fastenerGridInsertedPlate.LCS, fastenerParamInsertedPlate).ToList();
			privateLCSPointsChainDim2_2.AddRange(insertedPlateBoltPointsY);

			privateLCSPointsChainDim2_3.Add(boxEnd0Gcs);
			privateLCSPointsChainDim2_3.Add(boxEnd1Gcs);
			IPoint3D surfaceEnd0Gcs = new Point3D(boxEnd0Gcs);
			IPoint3D surfaceEnd0Lcs = connectionLidInsertedPlate.LCS.TransformToLCS(surfaceEnd0Gcs);
			// Both edge points share Y = memberBoxRect.Left. Shifting them opposite ways by
			// InsertedPlateSurfaceOffset (for example 0.03) moves one to Left − 0.03 and the other
			// to Left + 0.03.
			surfaceEnd0Lcs.Y -= tcpl.InsertedPlateSurfaceOffset;
			surfaceEnd0Gcs = connectionLidInsertedPlate.LCS.TransformToGCS(surfaceEnd0Lcs);
			IPoint3D surfaceEnd1Gcs = new Point3D(boxEnd1Gcs);
			IPoint3D surfaceEnd1Lcs = connectionLidInsertedPlate.LCS.TransformToLCS(surfaceEnd1Gcs);
			surfaceEnd1Lcs.Y += tcpl.InsertedPlateSurfaceOffset;
			surfaceEnd1Gcs = connectionLidInsertedPlate.LCS.TransformToGCS(surfaceEnd1Lcs);
			privateLCSPointsChainDim2_3.Add(surfaceEnd0Gcs);
			privateLCSPointsChainDim2_3.Add(surfaceEnd1Gcs);
			// One dimension with two chains: box edges plus bolts, and box edges plus the offset
			// surface points.
			allLCSPoints_2.Add(privateLCSPointsChainDim2_2);
			allLCSPoints_2.Add(privateLCSPointsChainDim2_3);

			var lenDim_3 = new LinearDimension(allLCSPoints_2)
			{
				DimensionPosition = 0.08,
				LCS = connectionLidInsertedPlateLCS,
				OppositeSide = true,
				CollisionPoints = outlineCollisionPoints
			};

			dimensions.Add(lenDim_3);

			// *****************************************************
			// overall inserted plate size
			if (insertedPlate != null)
			{
				var insertedLCS = new Matrix44(insertedPlate.LCS);
				var pointList = new List<IPoint3D>();

				// The current outline is the collision set, while the size below comes from the
				// original outline.
				GeomOperation.ConvertPolylineToPointList(insertedPlate.Geometry.Outline, pointList, false, 15);
				var boundingBox = new BoundingBox3D();

				// per segment to obtain also contour points
				foreach (var segment in insertedPlate.OriginalGeometry.Outline.Segments)
				{
					var point1 = insertedPlate.LCS.TransformToLCS(segment.StartPoint);
					var point2 = insertedPlate.LCS.TransformToLCS(segment.EndPoint);

					boundingBox.Inflate(point1);
					boundingBox.Inflate(point2);
				}

				// Corners are set at local Z = 0, so this dimension measures the in-plane diagonal
				// extent from max to min corner.
				var maxCornerGcs = insertedPlate.LCS.TransformToGCS(new Point3D(boundingBox.MaximumValue.X, boundingBox.MaximumValue.Y, 0));
				var minCornerGcs = insertedPlate.LCS.TransformToGCS(new Point3D(boundingBox.MinimumValue.X, boundingBox.MinimumValue.Y, 0));

				overallDimInsertedPlatePoints.Add(maxCornerGcs);
				overallDimInsertedPlatePoints.Add(minCornerGcs);
				gcsChainPoints2.Add(overallDimInsertedPlatePoints);

				var lenDimSizeX = new LinearDimension(gcsChainPoints2)
				{
					DimensionPosition = 0.2,
					LCS = insertedLCS,
					OppositeSide = true,
					CollisionPoints = pointList
				};

				dimensions.Add(lenDimSizeX);

				var insertedPlateLCS_2 = new Matrix44(insertedPlate.LCS);
				// Turning 90° about Z lets the height dimension run along the plate's local Y.
				insertedPlateLCS_2.Rotate(Math.PI / 2.0, insertedPlateLCS_2.AxisZ);

				var heightCornerGcs = insertedPlate.LCS.TransformToGCS(new Point3D(boundingBox.MinimumValue.X, boundingBox.MinimumValue.Y, 0));
				IPoint3D heightCornerLcs = insertedPlate.LCS.TransformToLCS(heightCornerGcs);
				// Height runs from the min corner up by PlateHeight: min at (−0.1, −0.15) with
				// PlateHeight 0.3 ends at (−0.1, 0.15).
				heightCornerLcs.Y += tcpl.PlateHeight;
				heightCornerGcs = insertedPlate.LCS.TransformToGCS(heightCornerLcs);

				overallDimInsertedPlatePoints_2.Add(minCornerGcs);
				overallDimInsertedPlatePoints_2.Add(heightCornerGcs);
				overallDimSizeWPoints.Add(overallDimInsertedPlatePoints_2);

				var lenDimSizeW = new LinearDimension(overallDimSizeWPoints)
				{
					DimensionPosition = 0.08,
					LCS = insertedPlateLCS_2,
					OppositeSide = false,
					CollisionPoints = pointList
				};

				dimensions.Add(lenDimSizeW);
			}

			// *****************************************************
			// plate thickness

			// per segment to obtain also contour points
			var tongueBoundingBox = new BoundingBox3D();

			// Same endpoint-based box for the tongue plate, but here the full min and max
			// including local Z are kept, so the span includes the thickness.
			foreach (var segment in connectionTonguePlate.OriginalGeometry.Outline.Segments)
			{
				var point1 = connectionTonguePlate.LCS.TransformToLCS(segment.StartPoint);
				var point2 = connectionTonguePlate.LCS.TransformToLCS(segment.EndPoint);

				tongueBoundingBox.Inflate(point1);
				tongueBoundingBox.Inflate(point2);
			}

			tonguePlateBoxCorners.Add(connectionTonguePlate.LCS.TransformToGCS(tongueBoundingBox.MinimumValue));
			tonguePlateBoxCorners.Add(connectionTonguePlate.LCS.TransformToGCS(tongueBoundingBox.MaximumValue));
			var connectionTonguePlateLCS = new Matrix44(connectionTonguePlate.LCS);
			publicLCSPoints.Add(tonguePlateBoxCorners);

			// First thickness view, in the tongue plate's own LCS.
			var lenDimWallTh = new LinearDimension(publicLCSPoints)
			{
				DimensionPosition = 0.17,
				LCS = connectionTonguePlateLCS,
				OppositeSide = false,
				CollisionPoints = tonguePlateCollisionPoints
			};

			dimensions.Add(lenDimWallTh);

			// *****************************************************
			var plateLCS = new Matrix44(connectionTonguePlate.LCS.AxisY, connectionTonguePlate.LCS.AxisX);
			// The same list instance as in publicLCSPoints, so any change to
			// tonguePlateBoxCorners affects both dimensions.
			publicLCSPoints_2.Add(tonguePlateBoxCorners);

			// Placed on the opposite side and closer than the first view, with the same
			// tongue-only collision points.
			var lenDimCPLPlateTh = new LinearDimension(publicLCSPoints_2)
			{
				DimensionPosition = 0.08,
				LCS = plateLCS,
				OppositeSide = true,
				CollisionPoints = tonguePlateCollisionPoints
			};

			dimensions.Add(lenDimCPLPlateTh);
		}
	}
}
