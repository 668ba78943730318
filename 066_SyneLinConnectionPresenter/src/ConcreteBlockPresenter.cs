/*
 * Draws a concrete block as a plate. When custom labels are enabled, it adds one numbered label
 * per block surface, placed at the origin of that surface's coordinate system.
 */
using CI.Geometry3D;
using CI.Geometry2D;
using System.Collections.Generic;
using SyneLin.Connections.Model;
using CI.Geometry3D.CoordinateSystem;
using CI.GraphicModel.Strategy.RegionStrategy;

namespace SyneLin.ConnectionPresenter
{
    /// <summary>
    /// Presenter for concrete block element drawing
    /// </summary>
    public class ConcreteBlockPresenter : PlatePresenter
    {
		readonly IConcreteBlock concreteBlock;

		public ConcreteBlockPresenter(IConnectionPresenterSetup connectionPresentSetup, IPlate plate, IConcreteBlock concreteBlock, bool selectable = true) 
			: base(connectionPresentSetup, plate, selectable)
		{
			this.concreteBlock = concreteBlock;
		}

		public override IList<ElementLabel> CustomLabels
		{
			get
			{
				if (!DrawCustomLabels)
					return null;

				var labels = new List<ElementLabel>();
				// Surfaces are numbered from 1 up to GetSurfaceCount inclusive, so a block with 6
				// surfaces gets labels [1] to [6].
				for (int i = 1; i <= concreteBlock.GetSurfaceCount(); i++)
				{
					var lcs = concreteBlock.GetSelectedSurfaceLCS(i);
					labels.Add(new ElementLabel { Name = $"[{i}]", Position = lcs.Origin });
				}

				return labels;
			}
		}
    }
}
