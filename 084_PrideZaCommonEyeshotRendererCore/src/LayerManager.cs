/*
 * Adapts Eyeshot's layer collection to the IIdeaLayerCollection and IIdeaLayer abstractions.
 * LayerManager adds layers, removes them and changes their visibility through these abstractions.
 * It logs each change and requests a render afterwards so the viewport shows the new layer state.
 */
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using devDept.Eyeshot;

namespace PrideZa.Common.EyeshotRenderer.Core
{
	internal sealed class EyeshotLayer : IIdeaLayer
	{
		private Layer _layer;

		public EyeshotLayer(Layer layer) => _layer = layer;

		public bool Visible { get => _layer.Visible; set => _layer.Visible = value; }
	}

	public sealed class EyeshotLayerCollection : IIdeaLayerCollection
	{
		private readonly LayerKeyedCollection _layers;

		public EyeshotLayerCollection(LayerKeyedCollection layers)
		{
			_layers = layers;
		}

		public bool Contains(string name) => _layers.Contains(name);

		public void Add(string name) => _layers.Add(name);

		public void Remove(string name) => _layers.Remove(name);

		public IIdeaLayer this[string name]
		{
			get {
				// A fresh wrapper is made on every read. It holds the Eyeshot layer itself, so
				// setting Visible on the wrapper changes that layer.
				var layer = _layers[name];
				if (layer == null)
					return null;
				return new EyeshotLayer(layer);
			}
		}
	}

	public class LayerManager : ILayerManager
	{
		private readonly IIdeaLayerCollection _layers;
		private readonly IScreenUpdateManager _screenUpdateManager;
		private readonly ILayerManagerLogger _logger;

		public LayerManager(
			IIdeaLayerCollection layers,
			IScreenUpdateManager screenUpdateManager,
			ILayerManagerLogger logger)
		{
			_layers = layers;
			_screenUpdateManager = screenUpdateManager;
			_logger = logger;
		}

		public void AddLayer(string name, bool visible)
		{
			// Adding an existing name is allowed: the add and the log are skipped, and only the
			// visibility is updated.
			if (!_layers.Contains(name))
			{
				_layers.Add(name);
				_logger.AddedLayer(name, visible);
			}

			_layers[name].Visible = visible;

			_screenUpdateManager.RequestRender();
		}

		public void RemoveLayer(string name)
		{
			_layers.Remove(name);
			// The removal is logged and a render is requested without checking that the name
			// existed.
			_logger.RemovedLayer(name);
			_screenUpdateManager.RequestRender();
		}

		public void UpdateLayerVisibility(string name, bool visible)
		{
			var layer = _layers[name];
			// Unknown names are ignored, with no logging and no render.
			if (layer != null)
			{
				_logger.UpdatedLayerVisibility(name, layer.Visible, visible);
				layer.Visible = visible;
				_screenUpdateManager.RequestRender();
			}
		}
	}
}
