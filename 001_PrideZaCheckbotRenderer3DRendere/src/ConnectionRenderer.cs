/*
 * Draws one connection in the 3D scene as three parts: a cube, a small sphere and a text label.
 * The cube is sized by the connection size times the scene scale. It is filled by calculation
 * status and its edges are coloured by status, selection, highlight or group state. The sphere
 * shows only while the connection is selected. CreateSceneEntities builds all three parts, and
 * Cleanup removes them. Between those two calls, the handlers registered in SetupBinding update
 * colour, line weight, scale, visibility and label text on the existing parts, and each handler
 * checks for null first.
 */
using PrideZa.Common.EyeshotRenderer.Core;
using PrideZa.Common.EyeshotRenderer.Core.Caching;
using PrideZa.Common.EyeshotRenderer.Core.Entities;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.ShapeFactories;
using PrideZa.Checkbot.Presentation3D.ViewModels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using System.Drawing;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Translators;

namespace PrideZa.Checkbot.Renderer3D.Renderers;

public class ConnectionRenderer : RendererEyeshotBase<ConnectionViewModel3D>
{
    /// <summary>
    /// The cube reference is held as BlockWithEdgeReference, not the plain type, because edge
    /// colour and line weight are set on it directly.
    /// </summary>
    private BlockWithEdgeReference _boxReference;
    private IdeaBlockReference _sphereReference;
    private Label3D _label;
    /// <summary>
    /// Fixed fill colour for the selection sphere; it does not follow calculation status.
    /// </summary>
    private readonly Color _sphereColor = Color.FromArgb(255, 243, 110, 34);

    public ConnectionRenderer(
        ISceneController sceneController,
        IBlockManager blockManager,
        IShapeManager shapeManager,
        ConnectionViewModel3D viewModel,
        IRendererEyeshotLogger logger)
        : base(sceneController, viewModel, blockManager, shapeManager, logger)
    {

    }

    protected override void SetupBinding()
    {
        // Name, GroupName and the two label-mode flags all feed the label text, so each of them is
        // bound to a handler that recomputes it.
        Bind(x => x.Name, UpdateLabelText);

        Bind(x => x.DesignGroup, OnGroupChanged);
        Bind(x => x.GroupName, UpdateLabelText);
        Bind(x => x.IsInHighlightedGroup, OnHighlighted);

        Bind(x => x.IsHighlighted, OnHighlighted);
        Bind(x => x.IsSelected, OnSelected);

        // Hiding connections changes the cube, the sphere and the label, so the whole view is
        // regenerated rather than only re-rendered.
        Bind(x => x.Scene.ConnectionsVisible, () => { UpdateVisibility(); ScreenUpdateManager.RequestRegenerate(); });

        Bind(x => x.DesignGroup.IsSelected, OnSelected);

        Bind(x => x.CalculationStatus, OnCalculationStatusChanged);

        // Both the connection size and the scene scale enter the cube scale, so a change to either
        // one rescales the parts.
        Bind(x => x.Size, OnSizeChanged);
        Bind(x => x.Scene.ConnectionScaleXYZ, OnSizeChanged);

        Bind(x => x.Scene.ConnectionLabelsVisible, () => UpdateLabelVisibility());
        Bind(x => x.Scene.GroupLabelsVisible, () => UpdateLabelVisibility());
    }

    protected override void CreateSceneEntities(SceneUpdateItem updateItem)
    {
        // The factory lambda makes AddReference build a BlockWithEdgeReference, so the cast
        // matches; the null check below still guards the edge setup. Scale example: Size 0.2 and
        // ConnectionScaleXYZ 1.5 give 0.3 on each axis.
        _boxReference = (BlockWithEdgeReference)AddReference(
            "connection_cube",
            CreateBoxEntity,
            true,
            GetMeshColorBasedOnCalcStatus(),
            updateItem,
            null,
            layerName: ViewModel.Layer.Name,
            true,
            visible: ViewModel.Scene.ConnectionsVisible && ViewModel.Layer.Visible,
            0.5f,
            ViewModel.Size * ViewModel.Scene.ConnectionScaleXYZ,
            ViewModel.Size * ViewModel.Scene.ConnectionScaleXYZ,
            ViewModel.Size * ViewModel.Scene.ConnectionScaleXYZ,
            (originalKey, blockName) => new BlockWithEdgeReference(originalKey, ViewModel, blockName));
        if (_boxReference != null)
        {
            _boxReference.EdgeColor = GetColor();
            _boxReference.LineWeight = GetLineWeight();
        }

        // The sphere scale uses only the scene scale, not Size, so it stays the same size on every
        // connection. With a scale of 1.5, the 0.05 radius becomes 0.075.
        _sphereReference = AddReference(
            "connection_cube_sphere",
            CreateSphereEntity,
            true,
            _sphereColor,
            updateItem,
            null,
            layerName: ViewModel.Layer.Name,
            true,
            visible: ViewModel.IsSelected && ViewModel.Layer.Visible && ViewModel.Scene.ConnectionsVisible,
            0.5f,
            ViewModel.Scene.ConnectionScaleXYZ,
            ViewModel.Scene.ConnectionScaleXYZ,
            ViewModel.Scene.ConnectionScaleXYZ);

        // The label sits above the cube centre at a height equal to Size, and OnSizeChanged moves
        // it again when Size changes.
        var origin = new Point3D(0, 0, ViewModel.Size);
        _label = AddFastLabel(ViewModel.Name, origin, null, null, GetLabelVisibility(), "Times New Roman", 10,
            alignment: ContentAlignment.MiddleCenter);
    }

    protected override void OnLayerVisibilityChanged(NotifyWithTracingBase sender, PropertyChangedEventArgsExt ext)
    {
        base.OnLayerVisibilityChanged(sender, ext);
        // Here the sphere visibility is recomputed from IsSelected only.
        UpdateReferenceVisibility(_sphereReference, ViewModel.IsSelected);

        // NewValue is cast straight to bool. A hidden layer forces the label off, while a visible
        // layer recomputes the label from the label modes and the hidden flag.
        if ((bool)ext.NewValue)
        {
            UpdateLabelVisibility();
        }
        else
        {
            UpdateLabelVisibility(false);
        }
    }

    protected override void Cleanup(SceneUpdateItem updateItem)
    {
        RemoveReference(ref _boxReference, updateItem);
        RemoveReference(ref _sphereReference, updateItem);
        RemoveFastLabel(ref _label);
    }

    protected override void UpdateLayer(string layerName)
    {
        UpdateReferenceLayer(_boxReference, layerName);
        UpdateReferenceLayer(_sphereReference, layerName);
    }

    private IEnumerable<Entity> CreateBoxEntity()
    {
        // The cube solid is cached under one shape key, so every connection converts the same
        // shared solid. If it is null, no entity is yielded.
        var cube = ShapeManager.GetOrAddSolid("solid_cube", CubeShapeFactory.CreateCubeSolid);
        if (cube != null)
        {
            var mesh = cube.ConvertToMesh(0, 0, Mesh.natureType.CameraSpecific);
            yield return new MeshWithEdge(mesh);
        }
    }

    private IEnumerable<Entity> CreateSphereEntity()
    {
        // The sphere mesh is cached under one key, with radius 0.05 and 10 by 10 subdivisions. The
        // edge and light-weight settings are applied to that cached mesh each time the method
        // runs.
        var sphere = ShapeManager.GetOrAddMesh("sphere", () =>
        {
            var sphereGeometry = Mesh.CreateSphere(0.05, 10, 10, Mesh.natureType.CameraSpecific);
            return sphereGeometry;
        });
        if (sphere != null)
        {
            sphere.EdgeStyle = Mesh.edgeStyleType.NoEdge;
            sphere.LightWeight = true;

            yield return sphere;
        }
    }

    private void UpdateLabelVisibility(bool? forcedValue = null)
    {
        // The text is refreshed before visibility is set, so switching a label mode also changes
        // what the label says.
        if (_label != null)
        {
            UpdateLabelText();
            _label.Visible = forcedValue ?? GetLabelVisibility();
            ScreenUpdateManager.RequestRender();
        }
    }

    private bool GetLabelVisibility()
    {
        // The label shows when either label mode is on, and never while the joint or its layer
        // is hidden.
        return (ViewModel.Scene.ConnectionLabelsVisible || ViewModel.Scene.GroupLabelsVisible) &&
               ViewModel.Layer.Visible && !ViewModel.IsHidden;
    }

    private void UpdateLabelText()
    {
        var labelsVisible = ViewModel.Scene.ConnectionLabelsVisible;
        var groupLabelsVisible = ViewModel.Scene.GroupLabelsVisible;
        // Both modes on gives CommonLabel and only group labels gives GroupName. Connection labels
        // alone, or neither mode, give Name.
        if (labelsVisible && groupLabelsVisible)
        {
            UpdateLabelText(_label, ViewModel.CommonLabel);
        }
        else if (groupLabelsVisible)
        {
            UpdateLabelText(_label, ViewModel.GroupName);
        }
        else
        {
            UpdateLabelText(_label, ViewModel.Name);
        }
    }

    private void OnSelected()
    {
        UpdateLinesColor();
        UpdateLinesWeight();
        UpdateMeshColor();
        // Unlike the layer handler, this also requires connections to be shown before the sphere
        // becomes visible.
        UpdateReferenceVisibility(_sphereReference, ViewModel.IsSelected && ViewModel.Scene.ConnectionsVisible);
    }

    private void OnGroupChanged()
    {
        UpdateLabelText();
        UpdateLinesColor();
        UpdateLinesWeight();
    }


    private void UpdateVisibility()
    {
        UpdateReferenceVisibility(_boxReference, ViewModel.Scene.ConnectionsVisible);
        UpdateReferenceVisibility(_sphereReference, ViewModel.IsSelected && ViewModel.Scene.ConnectionsVisible);
        UpdateLabelVisibility();
    }

    protected override void OnHiddenChanged()
    {
        UpdateVisibility();
        ScreenUpdateManager.RequestRegenerate();
    }

    private void OnHighlighted()
    {
        UpdateLinesColor();
        UpdateLinesWeight();
        UpdateMeshColor();
    }

    private void OnCalculationStatusChanged()
    {
        // Status changes both fill and edge colour but not line weight, because weight depends
        // only on selection and group state.
        UpdateMeshColor();
        UpdateLinesColor();
    }

    private void UpdateMeshColor()
    {
        UpdateReferenceColor(_boxReference, GetMeshColorBasedOnCalcStatus());
    }

    private void UpdateLinesWeight()
    {
        UpdateReferenceLineWeight(_boxReference, GetLineWeight());
    }

    private void UpdateLinesColor()
    {
        if (_boxReference != null)
        {
            _boxReference.EdgeColor = GetColor();
            ScreenUpdateManager.RequestRender();
        }
    }

    private void OnSizeChanged()
    {
        UpdateScale(_boxReference, false,
            ViewModel.Size * ViewModel.Scene.ConnectionScaleXYZ,
            ViewModel.Size * ViewModel.Scene.ConnectionScaleXYZ,
            ViewModel.Size * ViewModel.Scene.ConnectionScaleXYZ);

        UpdateScale(_sphereReference, false,
            ViewModel.Scene.ConnectionScaleXYZ,
            ViewModel.Scene.ConnectionScaleXYZ,
            ViewModel.Scene.ConnectionScaleXYZ);

        Point3D origin = new Point3D(0,0, ViewModel.Size);
        UpdateLabelPosition(_label, origin);
    }

    private float GetLineWeight()
    {
        // Selection, membership of a highlighted group or a selected design group all thicken the
        // edges from 2 to 3. DesignGroup may be null, which the ?. and == true handle.
        if (ViewModel.IsSelected || ViewModel.IsInHighlightedGroup || ViewModel.DesignGroup?.IsSelected == true)
        {
            return 3;
        }

        return 2;
    }

    private Color GetMeshColorBasedOnCalcStatus()
    {
        // Known statuses use alpha 191 for a mostly opaque fill. NotStrictlyDefined and any other
        // value share a dim grey with alpha 77.
        var color = ViewModel.CalculationStatus switch
        {
            CalculationStatus.Calculating or CalculationStatus.Queue => Color.FromArgb(191, 33, 136, 219),
            CalculationStatus.CalculationOK => Color.FromArgb(191,100, 148, 90),
            CalculationStatus.ReinforcementSectionProblem => Color.FromArgb(191, 227, 133, 136),
            CalculationStatus.NotStrictlyDefined => Color.FromArgb(77,48, 48, 48),
            _ => Color.FromArgb(77,48, 48, 48),
        };
        return color;
    }

    private Color GetEdgeColorBasedOnCalcStatus()
    {
        var color = ViewModel.CalculationStatus switch
        {
            CalculationStatus.Calculating or CalculationStatus.Queue => Color.FromArgb(255, 66, 165, 245),
            CalculationStatus.CalculationOK => Color.FromArgb(255, 102, 187, 106),
            CalculationStatus.ReinforcementSectionProblem => Color.FromArgb(255, 165, 42, 42),
            CalculationStatus.NotStrictlyDefined => Color.FromArgb(255, 48, 48, 48),
            _ => Color.FromArgb(255, 48, 48, 48),
        };
        return color;
    }


    private Color GetColor()
    {
        var color = GetEdgeColorBasedOnCalcStatus();
        // Order sets precedence. A selected design group wins even over the connection's own
        // selection. A highlighted group wins only when the connection itself is not selected. For
        // example, selected and in a highlighted group gives the palette selection colour. The
        // status colour remains only when none of these apply.
        if (ViewModel.DesignGroup?.IsSelected == true || ViewModel.IsInHighlightedGroup && !ViewModel.IsSelected)
        {
            color = Color.FromArgb(255, 230, 190, 0);
        }
        else if (ViewModel.IsSelected)
        {
            color = SceneController.PresentationSettings.PaletteSettings.Selection;
        }
        else if (ViewModel.IsHighlighted)
        {
            color = SceneController.PresentationSettings.PaletteSettings.Highlight;
        }

        return color;
    }
}
