/*
 * Declares the Windows half of the partial IViewport interface; the other half holds the camera
 * and display settings. Only the contract appears here, with no implementation behind it. Input
 * reaches callers through WinForms mouse and key events and a selection-changed event. Content
 * goes in through blocks, scenes, draw entities, jig entities and plain entities, each with its
 * own add and remove members. Picking, screen and world conversion, measuring, clipping planes,
 * bitmap rendering and file export complete the surface.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CI.Geometry3D;
using CI.GraphicModel.GraphicEntities;
using CI.Services.Common.Setup;
using MediaColor = System.Windows.Media.Color;
using Point = System.Drawing.Point;
using WpfPoint = System.Windows.Point;

namespace CI.GraphicModel
{
    /// <summary>
    /// The rest of the viewport on Windows: its entities, blocks, scenes and labels, picking, the view's own
    /// state and the mouse and keyboard events of the control behind it.
    /// </summary>
    public partial interface IViewport
    {
        event MouseEventHandler OnViewportMouseClick;
        event MouseEventHandler OnViewportMouseMove;
        event MouseEventHandler OnViewportMouseUp;
        event MouseEventHandler OnViewportMouseDown;
        event KeyEventHandler OnViewportKeyDown;
        event KeyEventHandler OnViewportKeyUp;
        event MouseEventHandler OnMouseIdle;
        event EventHandler<ViewportSelectionChangedEventArg> OnViewportSelectionChanged;
        int EntityCount { get; }
        IEntityList Entities { get; }
        ViewActionMode ViewActionMode { get; set; }
        ViewportState ViewState { get; set; }
        bool ValidLicense { get; }
        Color SelectionColor { get; set; }
        bool EnableAntiAliasing { get; set; }
        AntialiasingSamplesNumberType FSAASamples { get; set; }
        bool AskForFSAA { get; set; }
        bool AskForHWAcceleration { get; set; }
        bool ForceHardwareAcceleration { get; set; }
        bool ShadowVisible { get; set; }
        string BottomOverlayText { get; set; }
        string CursorScreenTip { get; set; }
        event EventHandler HandleCreated;
        bool IsHandleCreated { get; }
        /// <summary>
        /// Size sits beside Width and Height, which are declared in the other half of the
        /// interface.
        /// </summary>
        Size Size { get; }
        bool Focus();
        /// <summary>
        /// Blocks are found by name: ContainsBlock and TryRemoveBlock take the name, while AddBlock
        /// and RemoveBlock take the block itself. BlockHelper calls ContainsBlock before AddBlock,
        /// so it adds each name only once.
        /// </summary>
        void AddBlock(IBlock block);
        bool ContainsBlock(string blockName);
        void RemoveBlock(IBlock block);
        bool TryRemoveBlock(string blockName);
        void RemoveAllBlocks();
        void Invalidate();
        void Refresh();
        event EventHandler OnViewportMouseCaptureChanged;
        event MouseEventHandler OnViewportMouseDoubleClick;
        event EventHandler OnViewportMouseEnter;
        event EventHandler OnViewportMouseHover;
        event EventHandler OnViewportMouseLeave;
        event MouseEventHandler OnViewportMouseWheel;
        event KeyPressEventHandler OnViewportKeyPress;
        event EventHandler<MeasuringResultEventArgs> OnMeasuringResult;
        event EventHandler<EventArgs> OnViewportHandleCreated;
        bool IsMeasuring { get; set; }
        bool IsMeasuringEnabled { get; set; }
        string WatermarkText { get; set; }
        bool CameraFirstPerson { get; set; }
        IGrid Grid { get; }
        bool PlanarReflections { get; set; }
        string EyeshotVersion { get; }
        bool ShowViewCubeIcon { get; set; }
        void Add(List<IDrawEntity> drawEntities);
        void Remove(IScene3D scene);
        void RemoveAllScenes();
        void Purge();
        void ClearHighlighted();
        void ClearAllHighlightedOnSelection();
        void ClearHighlightedOnSelection(IEntity e);
        List<IDrawEntity> GetAllDrawEntity();
        /// <summary>
        /// Intersection and Union both return a list of solids, not a single solid, and both take
        /// the same keepFirstOperandSafe flag.
        /// </summary>
        List<ISolid> Intersection(ISolid first, ISolid second, bool keepFirstOperandSafe);
        /// <summary>
        /// The call reports its outcome as a bool. The polylines come back grouped under string
        /// keys in a sorted list, and the drawing unit comes back through a second out parameter.
        /// </summary>
        bool ReadAutodesk(string fileName, out SortedList<string, List<IPolyLine3D>> geometricalEntity, out DwgUnit dwgUnit);
        void RotateCamera(int dx, int dy);
        void RotateCamera(Vector3D last, Vector3D current);
        /// <summary>
        /// Both ScreenToWorld overloads write the world point into the caller's ref argument and
        /// return a bool beside it. One overload takes the target plane, the other only a normal
        /// vector.
        /// </summary>
        bool ScreenToWorld(int screenX, int screenY, ref IPoint3D gcsCordinate, Plane plane);
        bool ScreenToWorld(int screenX, int screenY, ref IPoint3D gcsCordinate, Vector3D normal);
        void StartAnimation(int interval);
        void StopAnimation();
        List<ISolid> Union(ISolid first, ISolid second, bool keepFirstOperandSafe);
        void UpdateBoundingBox();
        /// <summary>
        /// This is the reverse of ScreenToWorld: the screen coordinates come back through the two
        /// ref doubles, again with a bool result.
        /// </summary>
        bool WorldToScreen(IPoint3D gcsCordinate, ref double x, ref double y);
        void ZoomCamera(int dy);
        void ZoomCamera(WpfPoint mousePos, int dy);
        void ZoomFit(bool selectedOnly);
        void ZoomIn(double distance);
        void ZoomOut(double distance);
        void ZoomWindow(WpfPoint p1, WpfPoint p2);
        void SetFrontFacingOnly(bool val);
        void SetMeasuredEntity(Point point);
        void SetMeasuredPoint(double x, double y, double z);
        void SetMeasuringHoverPoint(double x, double y, double z);
        void ClearMeasuringHoverPoint();
        /// <summary>
        /// UpdateMeasuringSnap and MeasureNearestSnap take the same inputs: candidate world points
        /// and the cursor position in screen pixels.
        /// </summary>
        void UpdateMeasuringSnap(IReadOnlyList<IPoint3D> candidates, int cursorX, int cursorY);
        void MeasureNearestSnap(IReadOnlyList<IPoint3D> candidates, int cursorX, int cursorY);
        void ShowMeasuredDistance(string distance, string componentX, string componentY, string componentZ);
        void SetProgressBarVisibility(bool visible);
        void SetProgressBarValue(int value);
        void SetProgresbarCaption(string caption);
        /// <summary>
        /// The overload without arguments takes no size, while the other renders at the given width
        /// and height.
        /// </summary>
        Bitmap RenderToBitmap(int width, int height);
        Bitmap RenderToBitmap();
        void WriteToFileVector(bool fit, string fileName, bool async);
        void SetLinearGradientBackground(Color bottomColor, Color intermediateColor, Color topColor, double intermediateColorPosition);
        void ExportToAcsiiSTL(string fileName, double tol, bool selectedOnly);
        void ExportOBJ(string fileName, double tol, bool selectedOnly);
        void SaveFile(Stream stream);
        void SetRotationTypeTurntable();
        void SetViewToHome();
        /// <summary>
        /// Clipping planes are addressed by the integer inx. ActivateClippingPlane and
        /// DeactivateClippingPlane switch the plane that SetClippingPlane placed with a matrix,
        /// using the same index.
        /// </summary>
        void SetClippingPlane(int inx, IMatrix44 mtx, bool capping, MediaColor cappingColor);
        void SetClippingPlane(int inx, IMatrix44 mtx, bool capping);
        void ActivateClippingPlane(int inx);
        void DeactivateClippingPlane(int inx);
        void SetViewToClippingBox(bool reverse);
        void SetLables(LabelLayer labelLayer, bool displayLabel);
        void SetRenderer(RendererType renderer);
        void HideBorder();
        void HideOriginSymbol();
        void ShowCoordinateSymbol();
        void Add(IScene3D scene);
        void RefreshScene();
        void HideScene(IScene3D scene);
        void ShowScene(IScene3D scene);
        void Clear();
        void Add(IJigEntity jigEntity);
        void AddEntity(IEntity entity);
        void Remove(IDrawEntity drawEntity);
        void Remove(IEntity entity);
        void Remove(IJigEntity jigEntity);
        void SetLcsLables(bool displayBeamLcsLabels);
        void EntityRegeneration();
        IEntity GetEntity(int index);
        IDrawEntity GetDrawEntity(int entityIndex);
        List<IDrawEntity> GetAllDrawEntity(int[] entityIndex);
        /// <summary>
        /// Picking returns entity indices, not entities. GetEntity, GetDrawEntity and
        /// GetAllDrawEntity with an index array accept such indices to get the objects.
        /// </summary>
        int[] GetAllEntitiesUnderMouseCursor(WpfPoint mousePos);
        int GetEntityUnderMouseCursor(WpfPoint mousePos);
        int[] GetAllCrossingEntities(WpfPoint mousePos, int width, int height);
        /// <summary>
        /// This overload takes an explicit entity list besides the selectedOnly flag. The other
        /// ZoomFit overloads take only the flag or nothing.
        /// </summary>
        void ZoomFit(IList<IEntity> entList, bool selectedOnly);
    }
}
