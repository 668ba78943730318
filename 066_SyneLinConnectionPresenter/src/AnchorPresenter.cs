/*
 * Adapts an anchor view model to the connector drawing strategy, so the renderer can draw
 * anchor-specific head washers, jam nuts, hooks and mandrel bends. The overridden washer and head
 * properties and the extra anchor members are all computed on each read. They use the anchor
 * grid's type and sizes through anchorVM, plus the base class's ConnectorVM. Nothing is cached, so
 * a change in the grid shows on the next draw.
 */
using System;
using CI.Geometry3D;
using CI.GraphicModel.Strategy.PointStrategy;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System.Windows;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// Presenter for anchor planning model, use for special drawing of anchor.
	/// </summary>
	public class AnchorPresenter : ConnectorPresenter, IAnchorAssemblyDrawStrategyData
	{
		private readonly AnchorVM anchorVM;

		public AnchorPresenter(IConnectionPresenterSetup connectionPresentSetup, AnchorVM anchor) : base(connectionPresentSetup, anchor)
		{
			this.anchorVM = anchor;
		}

		/// <summary>
		/// A head washer is drawn only for the custom geometry, custom square washer and headed
		/// stud types, and the head itself is never drawn.
		/// </summary>
		public override bool DrawHeadWasher => anchorVM.AnchorGrid.AnchorTypeData == AnchorType.CustomGeometry || anchorVM.AnchorGrid.AnchorTypeData == AnchorType.CustomSquareWasher || anchorVM.AnchorGrid.AnchorTypeData == AnchorType.HeadedStud;
		public override bool DrawHead => false;
		public override WasherShape HeadWasherShape => anchorVM.AnchorGrid.AnchorTypeData == AnchorType.CustomSquareWasher ? WasherShape.Square : WasherShape.Circle;
		public override double HeadWasherThickness => anchorVM.AnchorGrid.WasherPlateThickness;
		public override double HeadWasherDimension
		{
			get
			{
				double dimension;
				// Round shapes get half of their size and the square washer gets the full plate
				// size. For example, a plate size of 0.1 gives 0.05 for CustomGeometry and 0.1 for
				// CustomSquareWasher. Types without their own case fall back to half the
				// connector's washer diameter.
				switch (anchorVM.AnchorGrid.AnchorTypeData)
				{
					case AnchorType.HeadedStud:
						dimension = 0.5 * anchorVM.AnchorGrid.HeadedStudHeadDiameter;
						break;
					case AnchorType.CustomGeometry:
						dimension = 0.5 * anchorVM.AnchorGrid.AnchorWasherPlateSize;
						break;
					case AnchorType.CustomSquareWasher:
						dimension = anchorVM.AnchorGrid.AnchorWasherPlateSize;
						break;
					default:
						dimension = 0.5 * ConnectorVM.Connector.Properties.WasherDiameter;
						break;
				}
				return dimension;
			}
		}

		// display drawing in model
		public bool DrawJamNut => anchorVM.AnchorGrid.BasePlate != null && anchorVM.AnchorGrid.BasePlateContact != null && anchorVM.AnchorGrid.BasePlateContact.Type == BasePlateContactType.Nut && anchorVM.AnchorGrid.AnchorTypeData != AnchorType.HeadedStud;
		/// <summary>
		/// Connector length plus contact thickness minus nut thickness. For example, 0.3 + 0.05 -
		/// 0.02 gives 0.33. Without a base plate contact the position is 0.
		/// </summary>
		public double JamNutPosition => anchorVM.AnchorGrid.BasePlateContact != null ? ConnectorVM.Connector.Length + anchorVM.AnchorGrid.BasePlateContact.Thickness - NutThickness : 0.0;
		public bool DrawHook => anchorVM.AnchorGrid.AnchorTypeData == AnchorType.HeavyHook;
		public double AnchorHookLength => anchorVM.AnchorGrid.AnchorHookLength;

		/// <summary>
		/// Keeps the grid origin and X axis and reverses the grid Y and Z axes.
		/// </summary>
		public override IMatrix44 FastenerLCS
		{
			get
			{
				var matrix = ConnectorVM.Grid.LCS;
				return new Matrix44(matrix.Origin, matrix.AxisX, matrix.AxisY * -1.0, matrix.AxisZ * -1.0);
			}
		}

		public override double InnerLengthOfShank
		{
			// Adds the connector length to the inner shank length the view model itself reports.
			get { return ConnectorVM.Connector.Length + ConnectorVM.InnerLengthOfShank; }
		}

		public double MandrelDiameter
		{
			get { return anchorVM.AnchorGrid.ReinforcementMandrelDiameter; }
		}

		public double HookRotation
		{
			get
			{
				// Anchors whose properties do not implement IHookProperties report a hook rotation
				// of 0.
				var props = anchorVM.Anchor.Properties as IHookProperties;
				if (props == null)
					return 0.0;
				return props.HookRotation;
			}
		}
	}
}
