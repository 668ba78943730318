using System.Drawing;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Interactivity;

namespace PrideZa.Common.EyeshotRenderer.Core;

/// <summary>
/// The Eyeshot model (design control) of a scene as the renderer core uses it: its entities, blocks and layers,
/// the camera and viewport, text drawing for overlays, and the input events it raises. Every member touching the
/// scene is called on the UI thread.
/// </summary>
public interface IIdeaDesign : IWorkspace
{
	/// <summary>Raised after each frame is drawn.</summary>
	event EventHandler Refreshed;

	event EventHandler IdeaCameraMoveBegin;

	event EventHandler IdeaCameraMoveEnd;

	event Action<KeyDownEventArgs> IdeaKeyDown;

	event Action<KeyUpEventArgs> IdeaKeyUp;

	event Action<MouseEventArgs> IdeaMouseDown;

	event Action<MouseEventArgs> IdeaMouseUp;

	event Action<MouseEventArgs> IdeaMouseMove;

	event Action<MouseEventArgs> IdeaMouseDoubleClick;

	/// <summary>The control has a window and a graphics context and can draw.</summary>
	bool ControlReady { get; }

	LayerKeyedCollection Layers { get; }

	OverlayRenderer OverlayRenderer { get; }

	IViewport ActiveViewport { get; }

	PrideZa.Geometry.Point3D CameraPosition { get; }

	actionType ActionMode { get; set; }

	selectionFilterType SelectionFilterMode { get; set; }

	int BlocksCount { get; }

	int BlockReferencesCount { get; }

	/// <summary>Entities of the scene that are not block references.</summary>
	int RegularEntityCount { get; }

	TimeSpan Frame3DElapsed { get; }

	TimeSpan Frame2DElapsed { get; }

	void AddEntities(IEnumerable<Entity> entities, string layerName, Color color);

	void RemoveEntities(IEnumerable<IIdeaEntity> entities);

	void AddBlocks(IEnumerable<Block> blocks);

	/// <summary>False when no block of that name is in the model.</summary>
	bool RemoveBlock(string blockName);

	void AddBlockReferences(IEnumerable<IdeaBlockReference> references, string layerName, Color color);

	void RemoveBlockReferences(IEnumerable<IdeaBlockReference> references);

	void RegenerateEntities();

	void Invalidate();

	void ZoomFit();

	void ZoomToFit(IReadOnlyCollection<Guid> viewModelIds, int marginPixels);

	void ClearSelection();

	void ConfigureRotate(rotationType rotationType, System.Windows.Input.MouseButton button, ModifierKey modifier);

	void ConfigurePan(System.Windows.Input.MouseButton button, ModifierKey modifier);

	bool ViewCubeContains(Point location);

	Size GetViewPortDimensions();

	/// <summary>The 16 values of the model-view-projection matrix, column by column.</summary>
	double[] GetModelViewProjectionMatrix();

	/// <summary>The point of the scene's surface under a screen pixel (origin top-left); null over empty space.</summary>
	PrideZa.Geometry.Point3D? GetWorldPointUnderCursor(Point location);

	/// <summary>The entity under a screen pixel (origin top-left); null over empty space.</summary>
	Entity? GetEntityUnderMouseCursor(Point location);

	/// <summary>The entities drawn inside a screen rectangle (origin top-left).</summary>
	IReadOnlyList<Entity> GetEntitiesInRectangle(Rectangle rectangle);

	void DrawText(int x, int y, string text, Font font, Color color, Color fillColor, ContentAlignment alignment);

	Size MeasureText(string text, Font font, Color color, Color fillColor, ContentAlignment alignment);
}
