/*
 * Builds one draw entity for the box view model that owns every edge line. When the setup's
 * ClippingBoxMode is off or the box has no LCS, the entity is returned with no lines. Otherwise
 * the eight corners are taken from the box's local extents and mapped to global coordinates, and
 * the edges are drawn between them.
 */
using System.Collections.Generic;
using System.Windows.Media;
using CI.DataModel;
using CI.EyeshotAdapter;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using CI.Presenter;
using SyneLin.ConnectionPresenter.Connection;

namespace SyneLin.ConnectionPresenter.Presenters
{
	/// <summary>
	/// Draws the twelve edges of the clipping box (Left..Right along the box's local x, Bottom..Top along y,
	/// Front..Back along z) while the setup shows the box; in edit mode in the selection colour.
	/// </summary>
	public class ClippingBoxPresenter : IPresenter
	{
		private ClippingBoxVM box;
		private readonly IViewport viewport;
		private readonly IConnectionPresenterSetup setup;

		public ClippingBoxPresenter(ClippingBoxVM box, IViewport viewport, IConnectionPresenterSetup setup)
		{
			this.box = box;
			this.viewport = viewport;
			this.setup = setup;
		}

		public IModelItem DataElement
		{
			get => box;
			set => box = value as ClippingBoxVM;
		}

		public IDrawEntity PrepareDrawEntity()
		{
			// The entity is made before the mode check, so a hidden box still yields an entity
			// holding the box. It can be picked only while the setup is in clipping-box edit mode.
			var entity = new DrawEntity { DataElement = box, EntitySelectable = setup.ClippingBoxEditMode };
			if (!setup.ClippingBoxMode || box.LCS == null)
				return entity;

			Color color = box.InEditMode ? setup.PaletteSetting.Current : Colors.Gray;
			double[] xs = { box.Left, box.Right }, ys = { box.Bottom, box.Top }, zs = { box.Front, box.Back };
			// Each index is 0 for the low bound and 1 for the high bound along x, y and z. For
			// example, Corner(1, 0, 1) is (Right, Bottom, Back) in the box's LCS.
			IPoint3D Corner(int i, int j, int k) => box.LCS.TransformToGCS(new Point3D(xs[i], ys[j], zs[k]));
			for (int a = 0; a < 2; a++)
			{
				for (int b = 0; b < 2; b++)
				{
					// Each (a, b) pair fixes two coordinates and spans the third, so four pairs
					// times three axes give the twelve edges with no edge drawn twice.
					AddEdge(entity, Corner(0, a, b), Corner(1, a, b), color);
					AddEdge(entity, Corner(a, 0, b), Corner(a, 1, b), color);
					AddEdge(entity, Corner(a, b, 0), Corner(a, b, 1), color);
				}
			}

			return entity;
		}

		public IList<IDrawEntity> PrepareAssociatedDrawEntities() => null;

		private static void AddEdge(DrawEntity entity, IPoint3D begin, IPoint3D end, Color color)
		{
			ILine line = GraphicModelFactory.CreateLine(begin, end);
			line.Color = color;
			// Every edge points back to the one entity, so a hit on any edge resolves to the box.
			line.EntityData = entity;
			entity.Entities.Add(line);
		}
	}
}
