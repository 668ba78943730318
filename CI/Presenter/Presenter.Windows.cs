using System;
using System.Collections.Generic;
using System.Linq;
using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.PresentationStrategy;
using Color = System.Windows.Media.Color;

namespace CI.Presenter
{
	/// <summary>Turns one model item into the draw entities of a scene.</summary>
	public interface IPresenter
	{
		IModelItem DataElement { get; set; }
		IDrawEntity PrepareDrawEntity();
		IList<IDrawEntity> PrepareAssociatedDrawEntities();
	}

	/// <summary>Picks the presenter, scene and layer of each model item.</summary>
	public interface IPresenterManager
	{
		void AddPresenter(Type type, Lazy<IPresenter> presenter);
		IPresenter GetPresenter(IModelItem dataElement);
		IScene3D GetScene();
		ILayer GetLayer(IModelItem dataElement);
	}

	/// <summary>A layer a presenter manager puts items on.</summary>
	public interface ILayer
	{
		int Id { get; }
		string Name { get; }
		LayerType Type { get; }
	}

	/// <inheritdoc cref="ILayer"/>
	public class Layer : ILayer
	{
		public Layer(int id, string name)
		{
			Id = id;
			Name = name;
		}

		public int Id { get; }
		public string Name { get; }
		public LayerType Type { get; set; } = LayerType.Default;
	}

	/// <summary>
	/// The draw entities of one presenter manager. New entities wait until the viewport takes them
	/// (<see cref="GetNewEntityWithLayer"/>, then <see cref="DrawEntities"/>); removed ones wait until the viewport
	/// takes them away (<see cref="GetRemovableEntity"/>, then <see cref="RemoveEntities"/>).
	/// </summary>
	public class Scene3D : IScene3D
	{
		private readonly List<(IDrawEntity Entity, LayerType Layer)> entities = new List<(IDrawEntity, LayerType)>();
		private readonly List<(IDrawEntity Entity, LayerType Layer)> newEntities = new List<(IDrawEntity, LayerType)>();
		private readonly List<IDrawEntity> removable = new List<IDrawEntity>();

		public bool Visible { get; set; } = true;

		public void Add(IDrawEntity entity, LayerType layer)
		{
			entities.Add((entity, layer));
			newEntities.Add((entity, layer));
		}

		/// <summary>Marks every entity of the scene for removal.</summary>
		public void Clear()
		{
			removable.AddRange(entities.Select(e => e.Entity));
			entities.Clear();
			newEntities.Clear();
		}

		public IEnumerable<IDrawEntity> GetRemovableEntity() => removable.ToList();

		public void RemoveEntities() => removable.Clear();

		public IEnumerable<(IDrawEntity Entity, LayerType Layer)> GetNewEntityWithLayer() => newEntities.ToList();

		public IEnumerable<(IDrawEntity Entity, LayerType Layer)> GetEntity() => entities.ToList();

		public void DrawEntities() => newEntities.Clear();
	}

	/// <summary>
	/// Presents a data model in a viewport: once the model is created, every item gets the presenter its manager
	/// picks, and the entities the presenter prepares go into the manager's scene on the item's layer.
	/// </summary>
	public abstract class PresenterBase
	{
		protected PresenterBase(IDataModel dataModel, IViewport viewport)
		{
			DataModel = dataModel;
			Viewport = viewport;
			if (dataModel != null)
				dataModel.DataModelCreated += OnDataModelCreated;
		}

		public IDataModel DataModel { get; }

		public IViewport Viewport { get; }

		public abstract IPresenterManager GetPresenterManager();

		protected virtual void OnDataModelCreated(object sender, EventArgs e)
		{
			IPresenterManager manager = GetPresenterManager();
			Scene3D scene = manager.GetScene() as Scene3D;
			if (scene == null)
				return;

			scene.Clear();
			foreach (IModelItem item in DataModel.Items)
			{
				IPresenter presenter = manager.GetPresenter(item);
				if (presenter == null)
					continue;

				LayerType layer = manager.GetLayer(item)?.Type ?? LayerType.Default;
				IDrawEntity entity = presenter.PrepareDrawEntity();
				if (entity != null)
					scene.Add(entity, layer);

				IList<IDrawEntity> associated = presenter.PrepareAssociatedDrawEntities();
				if (associated != null)
				{
					foreach (IDrawEntity a in associated.Where(a => a != null))
						scene.Add(a, layer);
				}
			}

			Viewport?.RefreshScene();
		}
	}
}

namespace CI.Presenter.Segment
{
	using CI.GraphicModel.Strategy.SegmentStrategy;

	/// <summary>One segment of an outline or base line, handed to a segment strategy.</summary>
	public class Edge : ISegmentDrawStrategyData
	{
		public Edge(ISegment3D segment, object dataElement)
		{
			Segment = segment;
			DataElement = dataElement;
		}

		public ISegment3D Segment { get; }
		public object DataElement { get; }
		public Color Color { get; set; }
		public float LineThickness { get; set; }
		public Enum TypeStrategy { get; set; }
		public string Label => string.Empty;
		public string FontFamilyName => "Tahoma";
		public float FontSize => 8.25f;
		public Color LabelColor => Color;
	}
}
