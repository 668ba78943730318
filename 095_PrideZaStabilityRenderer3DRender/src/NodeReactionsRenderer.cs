/*
 * Draws support reactions as arrows and value labels, rebuilding them all from scratch on every
 * update instead of creating them when the scene is built. UpdateEntity holds a lock while it
 * queues removal of what the last update drew. It then adds one arrow for each nonzero force
 * component and a double arrow for each nonzero moment component, along the reaction's local axes.
 * The meshes and labels lists remember what was drawn, so the next update or Cleanup removes
 * exactly those. Redraws come from the reactions-visibility binding, layer visibility changes and
 * the refresh timer.
 */
namespace PrideZa.Stability.Renderer3D.Renderers;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq.Expressions;
using System.Threading;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Geometry;
using PrideZa.Stability.Presentation3D.ViewModels;
using CoordinateSystem = PrideZa.Common.Presentation3D.ViewModels.CoordinateSystem;
using Vector3D = PrideZa.Geometry.Vector3D;

/// <summary>
/// Renders node reactions in 3D view
/// </summary>
public class NodeReactionsRenderer : RendererEyeshotBase<NodeReactionsGlobalViewModel3D>
{
    /// <summary>
    /// Length of a force arrow; a moment arrow is ForceArrowLength × MomentArrowCoeff = 0.6 × 0.7 =
    /// 0.42 long.
    /// </summary>
    private const double ForceArrowLength = 0.6;
    private const double MomentArrowCoeff = 0.7;
    private const double ConeLengthCoeff = 0.3;
    /// <summary>
    /// Shaft radius is shaft length divided by 70: a force arrow has cone 0.18 and shaft 0.42, so
    /// its shaft radius is 0.006 and its cone base radius is 0.06.
    /// </summary>
    private const double RadiusDivider = MomentArrowCoeff * 100;
    /// <summary>
    /// The inner arrow of a moment is 80 % as long: 0.42 × 0.8 = 0.336.
    /// </summary>
    private const double InnerArrowCoeff = 0.8;
    private const int Slices = 16;
    private readonly UiThreadRefreshTimer refreshTimer;
    private readonly object updateLock;
    /// <summary>
    /// Meshes and labels drawn by the last update, kept so they can be removed; only touched under
    /// updateLock or through Cleanup.
    /// </summary>
    private readonly List<IIdeaEntity> meshes;
    private readonly List<Label3D> labels;
    private readonly Color forceColor;
    private readonly Color momentColor;
    private readonly IStabilityRendererLogger rendererLogger;

    /// <summary>
    /// Initializes a new instance of the <see cref="NodeReactionsRenderer"/> class.
    /// </summary>
    public NodeReactionsRenderer(ISceneController sceneController, IBlockManager blockManager, IShapeManager shapeManager, NodeReactionsGlobalViewModel3D viewModel, IStabilityRendererLogger logger, SynchronizationContext uiContext)
        : base(sceneController, viewModel, blockManager, shapeManager, logger)
    {
        this.updateLock = new object();
        this.meshes = new List<IIdeaEntity>();
        this.labels = new List<Label3D>();
        // Alpha 204 of 255 makes both arrow colours partly transparent: light blue for forces,
        // light grey for moments.
        this.forceColor = Color.FromArgb(204, 135, 206, 250);
        this.momentColor = Color.FromArgb(204, 211, 211, 211);
        this.rendererLogger = logger;
        // The timer gets the view model's reevaluation check and UpdateEntity; it is disposed in
        // Cleanup().
        this.refreshTimer = new UiThreadRefreshTimer(
            uiContext,
            () => this.ViewModel.CheckReevaluationAndResetState(),
            this.UpdateEntity);
    }

    /// <inheritdoc />
    protected override void SetupBinding()
    {
        // Toggling reaction visibility rebuilds every arrow, because UpdateEntity reads this flag.
        this.Bind(x => x.Scene.ReactionsVisible, this.UpdateEntity);
    }

    /// <inheritdoc />
    protected override void CreateSceneEntities(SceneUpdateItem updateItem)
    {
        // Don't create it in the scene. Just create on request for performance reasons.
    }

    private void UpdateEntity()
    {
        // Serialises redraws from the timer, the bindings and layer events, so two updates cannot
        // interleave on the meshes and labels lists.
        lock (this.updateLock)
        {
            var removeUpdateItem = new SceneUpdateItem();
            // Removal is queued before and outside the try, so the old arrows go away even when
            // building the new ones throws.
            this.RemoveArrows(removeUpdateItem);
            this.ScreenUpdateManager.AddChange(removeUpdateItem);
            try
            {
                var items = new SceneUpdateItem();
                // When reactions or the layer are hidden, the empty sequence makes the update a
                // pure removal.
                var reactions = this.ViewModel.Scene.ReactionsVisible && this.ViewModel.Layer.Visible ? this.ViewModel.Reactions : Array.Empty<ReactionViewModel3D>();
                foreach (var reaction in reactions)
                {
                    // Forces first, then moments; each call skips zero components.
                    this.AddArrows(items, reaction, false);
                    this.AddArrows(items, reaction, true);
                }

                this.ScreenUpdateManager.AddChange(items);
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so a bad reaction does not break the caller.
                this.rendererLogger.FailedToUpdateResultsScene(nameof(NodeReactionsRenderer), ex);
            }

            // Requested on every path, including after a failure, so the removal always shows.
            this.ScreenUpdateManager.RequestRender();
        }
    }

    /// <summary>
    /// Index i of values and texts pairs with the local axis X, Y or Z.
    /// </summary>
    private void AddArrows(SceneUpdateItem updateItem, ReactionViewModel3D reaction, bool moments)
    {
        var arrowLength = moments ? ForceArrowLength * MomentArrowCoeff : ForceArrowLength;
        var values = moments ? reaction.Moments : reaction.Forces;
        var texts = moments ? reaction.MomentLabels : reaction.ForceLabels;
        var axes = new[] { reaction.LCS.AxisX, reaction.LCS.AxisY, reaction.LCS.AxisZ };
        var color = moments ? this.momentColor : this.forceColor;
        for (var i = 0; i < values.Length; i++)
        {
            // A zero component gets neither an arrow nor a label.
            if (values[i] != 0)
            {
                var sign = Math.Sign(values[i]);
                // The axes are taken cyclically (i, i+1, i+2) for a right-handed frame; flipping
                // both X and Z by the sign keeps it right-handed while reversing the component
                // axis. Example: a negative Y moment gives X = −LCS.Y, Y = LCS.Z, Z = −LCS.X.
                var coordinateSystem = new CoordinateSystem
                {
                    Origin = reaction.LCS.Origin,
                    AxisX = axes[i] * sign,
                    AxisY = axes[(i + 1) % 3],
                    AxisZ = axes[(i + 2) % 3] * sign,
                };
                var transformation = this.GetTransformation(coordinateSystem);
                // CreateArrowEntities yields fresh meshes on each enumeration, so TransformBy
                // never changes a shared mesh.
                foreach (Mesh arrowMesh in CreateArrowEntities(arrowLength, moments))
                {
                    arrowMesh.TransformBy(transformation);
                    // Coloured per entity and not selectable, so picking in the view ignores
                    // reaction arrows.
                    var mesh = new IdeaSolidMesh(this.ViewModel, arrowMesh)
                    {
                        ColorMethod = colorMethodType.byEntity,
                        Color = color,
                        Selectable = false,
                    };
                    updateItem.AddEntity(new AddEntityUpdateItem()
                    {
                        Entity = mesh,
                        LayerName = this.ViewModel.Layer.Name,
                        Color = color,
                    });
                    // Recorded so that RemoveArrows can queue its removal later.
                    this.meshes.Add(mesh);
                }

                var arrowDirection = axes[i] * sign;
                // Moment labels sit halfway along the arrow (0.21 from the node); force labels sit
                // past the tip at 1.3 × 0.6 = 0.78.
                var distance = moments ? arrowLength * 0.5 : arrowLength * 1.3;
                var label = this.AddFastLabel(texts[i], reaction.LCS.Origin + (arrowDirection * distance), Color.Black, Color.Empty, true);
                this.labels.Add(label);
            }
        }
    }

    /// <summary>
    /// A force yields one arrow; a moment yields a second, 80 % long arrow on the same axis, which
    /// marks it as a double arrow.
    /// </summary>
    private static IEnumerable<Entity> CreateArrowEntities(double arrowLength, bool moments)
    {
        yield return CreateArrowMesh(arrowLength);
        if (moments)
        {
            yield return CreateArrowMesh(arrowLength * InnerArrowCoeff);
        }
    }

    /// <summary>
    /// For a moment arrow of 0.42: cone 0.126, shaft 0.294, shaft radius 0.0042, cone base radius
    /// 0.042 (always ten times the shaft radius).
    /// </summary>
    private static Mesh CreateArrowMesh(double arrowLength)
    {
        var coneLength = arrowLength * ConeLengthCoeff;
        var cylinderLength = arrowLength - coneLength;
        var cylinderRadius = cylinderLength / RadiusDivider;
        var coneMaxRadius = cylinderRadius * 10;
        return Mesh.CreateArrow(cylinderRadius, cylinderLength, coneMaxRadius, coneLength, Slices, Mesh.natureType.Smooth);
    }

    /// <summary>
    /// Mesh removals go into the caller's update item, but labels are removed at once; clearing
    /// both lists keeps a later call from removing the same items twice.
    /// </summary>
    private void RemoveArrows(SceneUpdateItem updateItem)
    {
        foreach (var mesh in this.meshes)
        {
            updateItem.RemoveEntity(mesh);
        }

        this.meshes.Clear();

        foreach (var label in this.labels)
        {
            // Copied to a local because RemoveFastLabel takes a ref argument, and a foreach
            // variable cannot be passed by ref.
            var label3d = label;
            this.RemoveFastLabel(ref label3d);
        }

        this.labels.Clear();
    }

    /// <inheritdoc />
    public override void Cleanup()
    {
        this.refreshTimer.Dispose();
        base.Cleanup();
    }

    /// <inheritdoc />
    protected override void Cleanup(SceneUpdateItem updateItem)
    {
        // Arrows are not base-managed scene entities, so they are removed here through the
        // caller's update item.
        this.RemoveArrows(updateItem);
    }

    /// <inheritdoc />
    protected override void OnLayerVisibilityChanged(Common.Presentation3D.ViewModels.NotifyWithTracingBase sender, Common.Presentation3D.ViewModels.PropertyChangedEventArgsExt ext)
    {
        base.OnLayerVisibilityChanged(sender, ext);
        // Rebuilds because UpdateEntity draws nothing while the layer is hidden.
        this.UpdateEntity();
    }

    /// <inheritdoc />
    protected override void OnHiddenChanged()
    {
    }

    /// <inheritdoc />
    protected override void UpdateLayer(string layerName)
    {
        // Dont update layer.
    }
}
