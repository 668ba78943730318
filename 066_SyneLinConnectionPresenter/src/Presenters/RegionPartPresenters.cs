using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using CI.DataModel;
using CI.EyeshotAdapter;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using CI.GraphicModel.Strategy;
using CI.GraphicModel.Strategy.RegionStrategy;
using CI.PresentationStrategy;
using CI.Presenter;
using CI.Strategy.RegionStrategy;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter.Presenters
{
	/// <summary>Base for presenters that draw one region (with a thickness along a normal) through the region strategy.</summary>
	public abstract class RegionPresenterBase : IPresenter, IRegionDrawStrategyData, ISolidDrawStrategyData
	{
		protected RegionPresenterBase(IConnectionPresenterSetup setup)
		{
			Setup = setup;
		}

		protected IConnectionPresenterSetup Setup { get; }

		public abstract IModelItem DataElement { get; set; }

		public abstract IRegion3D Region { get; }

		public abstract Color Color { get; }

		public virtual double Thickness => 0;

		public virtual Vector3D? Normal => null;

		public Enum TypeStrategy => Setup.DrawSolids ? RegionStrategyTypes.Solid : RegionStrategyTypes.Complete;

		public virtual string Label => string.Empty;

		public string FontFamilyName => "Tahoma";

		public float FontSize => Setup.Report ? 13f : 8.25f;

		public Color LabelColor => PresentersHelper.LabelColor;

		public IDrawEntity PrepareDrawEntity() => StrategyFactory.GetRegionStrategy(TypeStrategy, true)?.BuildDrawElement(this);

		public IList<IDrawEntity> PrepareAssociatedDrawEntities() => null;
	}

	/// <summary>Draws a support as a Width x Height rectangle in its LCS xy plane, centred on the LCS origin.</summary>
	public class SupportPresenter3D : RegionPresenterBase
	{
		private SupportVM support;

		public SupportPresenter3D(IConnectionPresenterSetup setup, SupportVM support) : base(setup)
		{
			this.support = support;
		}

		public override IModelItem DataElement
		{
			get => support;
			set => support = value as SupportVM;
		}

		public override IRegion3D Region
		{
			get
			{
				IMatrix44 lcs = support.LCS;
				double w = support.Width / 2, h = support.Height / 2;
				IPoint3D Corner(double x, double y) => GeomOperation.Add(GeomOperation.Add(lcs.Origin, lcs.AxisX.Normalize * x), lcs.AxisY.Normalize * y);
				var corners = new[] { Corner(-w, -h), Corner(w, -h), Corner(w, h), Corner(-w, h) };
				var outline = new PolyLine3D();
				for (int i = 0; i < corners.Length; i++)
					outline.Add(new LineSegment3D(corners[i], corners[(i + 1) % corners.Length]));
				return new Region3D { Outline = outline };
			}
		}

		public override Color Color => Setup.PaletteSetting.SteelSupport;
	}

	/// <summary>Draws a solid block as its base region extruded by its height along its LCS z axis, in the concrete colour.</summary>
	public class SolidBlockPresenter : RegionPresenterBase
	{
		private ISolidBlock block;

		public SolidBlockPresenter(IConnectionPresenterSetup setup, ISolidBlock block) : base(setup)
		{
			this.block = block;
		}

		public override IModelItem DataElement
		{
			get => block as IModelItem;
			set => block = value as ISolidBlock;
		}

		public override IRegion3D Region => block.Geometry;

		public override double Thickness => block.Height;

		public override Vector3D? Normal => block.LCS?.AxisZ;

		public override Color Color => Setup.SelectedItems.Contains(block) ? Setup.PaletteSetting.Current : Setup.PaletteSetting.Concrete;

		public override string Label => Setup.DrawPlateLabel ? block.Name : string.Empty;
	}

	/// <summary>A plate drawn with the numbers of its local edges ([0], [1], ...) at their midpoints.</summary>
	public class LocalPlatePresenter : PlatePresenter
	{
		private readonly IList<ISegment3D> localEdges;

		public LocalPlatePresenter(IConnectionPresenterSetup setup, IPlate plate, IList<ISegment3D> localEdges, bool selectable)
			: base(setup, plate, selectable)
		{
			this.localEdges = localEdges;
		}

		public override IList<ElementLabel> CustomLabels
		{
			get
			{
				if (!DrawCustomLabels)
					return null;
				return localEdges.Select((edge, i) => new ElementLabel
				{
					Name = $"[{i}]",
					Position = new Point3D((edge.StartPoint.X + edge.EndPoint.X) / 2, (edge.StartPoint.Y + edge.EndPoint.Y) / 2, (edge.StartPoint.Z + edge.EndPoint.Z) / 2),
				}).ToList();
			}
		}
	}

	/// <summary>A plate whose fastener holes are slotted: the plate and its fasteners, drawn together.</summary>
	public class BoltedPlateVM : IModelItem
	{
		public BoltedPlateVM(IPlate boltedPlate, IList<ConnectorBaseVM> fasteners)
		{
			BoltedPlate = boltedPlate;
			Fasteners = fasteners;
		}

		public IPlate BoltedPlate { get; }

		public IList<ConnectorBaseVM> Fasteners { get; }

		public Guid ContainerID => Guid.Empty;

		public int Id { get; set; }

		public string Name { get; set; }

		/// <summary>A view model is held in no storage, so there is nobody to record the change with.</summary>
		public void Modify()
		{
		}

		/// <summary>A view model is held in no storage, so there is nobody to tell.</summary>
		public void NotifyAllChanges()
		{
		}
	}

	/// <summary>
	/// Draws a plate through the presenter it wraps and adds the outline of each fastener's hole, so slotted holes
	/// show on the plate.
	/// </summary>
	public class SlottedHoleDecorator : IPresenter
	{
		private readonly IPresenter plate;
		private readonly IList<ConnectorBaseVM> fasteners;

		public SlottedHoleDecorator(IPresenter plate, IList<ConnectorBaseVM> fasteners)
		{
			this.plate = plate;
			this.fasteners = fasteners ?? new List<ConnectorBaseVM>();
		}

		public IModelItem DataElement
		{
			get => plate.DataElement;
			set => plate.DataElement = value;
		}

		public IDrawEntity PrepareDrawEntity() => plate.PrepareDrawEntity();

		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			var entities = new List<IDrawEntity>(plate.PrepareAssociatedDrawEntities() ?? new List<IDrawEntity>());
			foreach (ConnectorBaseVM fastener in fasteners)
			{
				var hole = new DrawEntity { DataElement = fastener };
				foreach (ISegment3D s in fastener.GetRegion().Outline.Segments)
				{
					ILine line = GraphicModelFactory.CreateLine(s.StartPoint, s.EndPoint);
					line.Color = Colors.Black;
					line.EntityData = hole;
					hole.Entities.Add(line);
				}

				entities.Add(hole);
			}

			return entities;
		}
	}
}
