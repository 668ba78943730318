/*
 * Subclasses supply the geometry, colour, label and line style. The base passes itself as the data
 * to a polyline strategy from StrategyFactory, which reads those properties to build the drawing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.PresentationStrategy;
using CI.Presenter;

namespace SyneLin.ConnectionPresenter.Presenters
{
	/// <summary>
	/// Base for presenters that draw one line-like part (weld, member, restraint) as a polyline through the
	/// polyline strategy.
	/// </summary>
	public abstract class PolylinePresenterBase : IPresenter, IPolylineDrawStrategyData, ILineDrawStrategyData
	{
		protected PolylinePresenterBase(IConnectionPresenterSetup setup)
		{
			Setup = setup;
		}

		protected IConnectionPresenterSetup Setup { get; }

		public abstract IModelItem DataElement { get; set; }

		public abstract IPolyLine3D Polyline { get; }

		public abstract Color Color { get; }

		public virtual Enum TypeStrategy => PolylineStrategyTypes.Line;

		public virtual string Label => string.Empty;

		public string FontFamilyName => "Tahoma";

		/// <summary>
		/// Text is larger in report output (13) than on screen (8.25).
		/// </summary>
		public float FontSize => Setup.Report ? 13f : 8.25f;

		public Color LabelColor => PresentersHelper.LabelColor;

		public virtual float LineThickness => 2f;

		public IDrawEntity PrepareDrawEntity()
		{
			// The strategy is picked by TypeStrategy, which is a plain line unless a subclass
			// overrides it. If the factory returns no strategy, the result is null.
			IDrawStrategy strategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy, true);
			return strategy?.BuildDrawElement(this);
		}

		/// <summary>
		/// No associated entities are made, so all the drawing sits in the single entity above.
		/// </summary>
		public IList<IDrawEntity> PrepareAssociatedDrawEntities() => null;
	}
}
