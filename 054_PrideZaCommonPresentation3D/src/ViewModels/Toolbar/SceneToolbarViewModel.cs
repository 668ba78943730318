/*
 * Builds the scene toolbar's item groups once, in the constructor, from the target's commands and
 * the camera settings. Compose then returns them in a fixed order, merged with caller-supplied
 * items that are split at separators. Radio items read their selected state live from the target
 * through closures. The target's PropertyChanged makes those items re-read their state when
 * LeftButton or ViewType changes. CreateOverflowMenu flattens groups the owner cannot show into
 * context menu items, with a separator between groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using PrideZa.Common.Presentation3D.ViewModels.ContextMenu;
using PrideZa.Common.Presentation3D.ViewModels.Settings;
using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.ViewModel;
using PrideZa.Translation;
using Res = PrideZa.Translation.Resources;

namespace PrideZa.Common.Presentation3D.ViewModels.Toolbar;

/// <summary>
/// The View side toolbar of the 3D scene - the reusable opposite of the Visual side contract
/// <see cref="ISceneToolbarTarget">ISceneToolbarTarget</see>. It only exposes item groups and the
/// overflow menu items - how they are laid out (ribbon, context menu, toolbar, ...) is decided by the
/// owner of the scene.
/// </summary>
public sealed class SceneToolbarViewModel
{
    /// <summary>Resource path of the toolbar icons.</summary>
    public const string IconFolder = "/CI.MainAppResources;component/Images/UI/ImageResources/";

    /// <summary>
    /// Used both as the source of the button commands and as the live state queried by the radio
    /// items' closures.
    /// </summary>
    private readonly ISceneToolbarTarget _target;

    private readonly IIdeaStructuredLogger _logger;

    /// <summary>
    /// Single-item group that Compose appends to the last leading group instead of adding it as a
    /// group of its own.
    /// </summary>
    private readonly IReadOnlyList<ToolbarItemViewModelBase> _origin;

    private readonly IReadOnlyList<ToolbarItemViewModelBase> _isolation;

    private readonly IReadOnlyList<RadioButtonToolbarItemViewModel> _interactionMode;

    /// <summary>
    /// Supplied by the caller and included only when Compose is called with measure set to true.
    /// </summary>
    private readonly IReadOnlyList<ToolbarItemViewModelBase> _measure;

    private readonly IReadOnlyList<RadioButtonToolbarItemViewModel> _viewType;

    private readonly IReadOnlyList<ToolbarItemViewModelBase> _navigation;

    /// <summary>
    /// Creates the item groups. The camera settings provide the state of the
    /// <see cref="ToggleButtonToolbarItemViewModel{TSource}"/> items.
    /// </summary>
    public SceneToolbarViewModel(ISceneToolbarTarget target, CameraSettings camera,
        IReadOnlyList<ToolbarItemViewModelBase> measure, IIdeaStructuredLogger logger)
    {
        _target = target;
        _logger = logger;
        _measure = measure;

        // The command only flips ShowOrigin on the camera settings; the toggle item follows the
        // change through the settings' PropertyChanged, so this class keeps no copy of the flag.
        _origin = new[]
        {
            new ToggleButtonToolbarItemViewModel<CameraSettings>(logger, camera, c => c.ShowOrigin)
            {
                Label = Res.EyeshotControl_showOrigin,
                Tooltip = Res.EyeshotControl_showOriginTT,
                Command = new DelegateCommandWithTracing(() => camera.ShowOrigin = !camera.ShowOrigin,
                    "SceneToolbar_ShowOrigin", logger),
                ImageUri = IconFolder + "CH_LCS_Global.xaml"
            }
        };
        
        // These buttons pass the tooltip resource as Label and set no Tooltip.
        _isolation = new[]
        {
            CreateButton(Res.EyeshotControl_isolateTT, target.Isolate, "C_Visibility_hide_others.xaml"),
            CreateButton(Res.EyeshotControl_hideTT, target.Hide, "C_Visibility_hide.xaml"),
            CreateButton(Res.EyeshotControl_resetVisibilityTT, target.ResetVisibility, "C_Visibility_show_all.xaml")
        };

        // Only the select entry has a separate tooltip; the other entries use the tooltip resource
        // as Label and leave Tooltip null.
        _interactionMode = new[]
        {
            CreateActivity(DefaultInteractionActivity.NoActivity, Res.Select, Res.EyeshotControl_selectItemsAnyTT),
            CreateActivity(DefaultInteractionActivity.Rotate, Res.EyeshotControl_rotateTT, null),
            CreateActivity(DefaultInteractionActivity.Pan, Res.EyeshotControl_panTT, null),
            CreateActivity(DefaultInteractionActivity.Zoom, Res.EyeshotControl_zoomTT, null),
            CreateActivity(DefaultInteractionActivity.ZoomInRegion, Res.EyeshotControl_zoomWindowTT, null)
        };

        _viewType = new[]
        {
            CreateViewType(SceneViewType.Wireframe, Res.EyeshotControl_allBeamModel, Res.EyeshotControl_allBeamModelTT, "C_view_wireframe.xaml"),
            CreateViewType(SceneViewType.Transparent, Res.EyeshotControl_allTransparent, Res.EyeshotControl_allTransparentTT, "C_view_transparent.xaml"),
            CreateViewType(SceneViewType.Solid, Res.EyeshotControl_allSolid, Res.EyeshotControl_allSolidTT, "C_view_solid.xaml")
        };

        // The perspective toggle names its property explicitly because its condition is a
        // comparison, which the selector constructor would reject as not a simple member access.
        _navigation = new ToolbarItemViewModelBase[]
        {
            new ToggleButtonToolbarItemViewModel<CameraSettings>(logger, camera, nameof(CameraSettings.ProjectionType),
                c => c.ProjectionType == ProjectionType.Perspective)
            {
                Label = Res.EyeshotControl_perspective,
                Command = new DelegateCommandWithTracing(
                    () => camera.ProjectionType = camera.ProjectionType == ProjectionType.Perspective
                        ? ProjectionType.Orthographic
                        : ProjectionType.Perspective,
                    "SceneToolbar_Perspective", logger),
                ImageUri = IconFolder + "C_perspective_view.xaml"
            },
            CreateButton(Res.EyeshotControl_zoomFitTT, target.ZoomFit, "C_zoom_to_fit.xaml"),
            CreateButton(Res.EyeshotControl_homeTT, target.Home, "C_home.xaml")
        };

        // Subscribed only after every group exists, so a notification always finds the radio
        // groups ready to refresh.
        target.PropertyChanged += OnTargetPropertyChanged;
    }

    /// <summary>
    /// The groups in order. <paramref name="isolation"/>, <paramref name="measure"/> and
    /// <paramref name="viewType"/> include the optional groups.
    /// </summary>
    public IReadOnlyList<IReadOnlyList<ToolbarItemViewModelBase>> Compose(
        IReadOnlyList<ToolbarItemViewModelBase> leadingItems,
        IReadOnlyList<ToolbarItemViewModelBase> itemsAfterInteractionMode,
        bool isolation, bool measure, bool viewType)
    {
        // the origin items join the last group of the leading items
        var groups = SplitAtSeparators(leadingItems).ToList();
        // Example: leadingItems [A, sep, B, C] splits into [A] and [B, C], and the last group
        // becomes [B, C, origin]. Concat builds a new array rather than changing the split list.
        // Null or separator-only leading items leave the origin as its own group.
        if (groups.Count > 0)
        {
            groups[^1] = groups[^1].Concat(_origin).ToArray();
        }
        else
        {
            groups.Add(_origin);
        }

        if (isolation)
        {
            groups.Add(_isolation);
        }

        // The interaction mode group and the navigation group are included on every call. Only
        // isolation, measure and view type depend on the flags.
        groups.Add(_interactionMode);

        // appended items are split at their separators
        groups.AddRange(SplitAtSeparators(itemsAfterInteractionMode));

        if (measure)
        {
            groups.Add(_measure);
        }

        if (viewType)
        {
            groups.Add(_viewType);
        }

        groups.Add(_navigation);
        // Each call returns the same item instances built in the constructor, so groups from
        // different calls share items and their state.
        return groups;
    }

    /// <summary>
    /// The overflow menu items of the hidden groups, separated by separators.
    /// </summary>
    public IReadOnlyList<ContextMenuItemViewModel> CreateOverflowMenu(
        IEnumerable<IReadOnlyList<ToolbarItemViewModelBase>> hiddenGroups)
    {
        var menu = new List<ContextMenuItemViewModel>();
        foreach (var group in hiddenGroups)
        {
            // A separator is added only once the menu already has content, so the menu never
            // starts with one.
            if (menu.Count > 0)
            {
                menu.Add(new ContextMenuItemViewModel(_logger) { IsSeparator = true });
            }

            // The menu item reuses the toolbar item's command, so clicking it runs the same
            // action. IsChecked is init-only and set only for ToggleButtonToolbarItemViewModel
            // items toggled at this moment, so later changes do not reach the menu.
            menu.AddRange(group.Select(item =>
            {
                // IsToggled for the toggle items is read once at composition time
                return new ContextMenuItemViewModel(_logger)
                {
                    Label = item.Label,
                    Tooltip = item.Tooltip,
                    Command = item.Command,
                    ImageUri = item.ImageUri,
                    IsChecked = item is ToggleButtonToolbarItemViewModel { IsToggled: true }
                };
            }));
        }

        return menu;
    }

    private void OnTargetPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Any other property name, including a null or empty one, refreshes nothing.
        if (e.PropertyName == nameof(ISceneToolbarTarget.LeftButton))
        {
            RefreshIsToggled(_interactionMode);
        }
        else if (e.PropertyName == nameof(ISceneToolbarTarget.ViewType))
        {
            RefreshIsToggled(_viewType);
        }
    }

    /// <summary>
    /// Each item re-evaluates its own selection state, so the newly selected item and the
    /// previously selected one both update.
    /// </summary>
    private static void RefreshIsToggled(IEnumerable<RadioButtonToolbarItemViewModel> items)
    {
        foreach (var item in items)
        {
            item.RefreshIsToggled();
        }
    }

    /// <summary>Splits the groups of items into separated sequences of items.</summary>
    private static IEnumerable<IReadOnlyList<ToolbarItemViewModelBase>> SplitAtSeparators(
        IReadOnlyList<ToolbarItemViewModelBase> items)
    {
        // Separators are dropped and never produce empty groups. Example: [sep, A, sep, sep, B,
        // sep] yields [A] and [B]. Null input yields no groups. The iterator runs lazily, when
        // Compose enumerates it.
        var group = new List<ToolbarItemViewModelBase>();
        foreach (var item in items ?? Array.Empty<ToolbarItemViewModelBase>())
        {
            if (item is SeparatorToolbarItemViewModel)
            {
                if (group.Count > 0)
                {
                    yield return group;
                    // A new list is started after each yield so that a group already handed out is
                    // never changed afterwards.
                    group = new List<ToolbarItemViewModelBase>();
                }
            }
            else
            {
                group.Add(item);
            }
        }

        if (group.Count > 0)
        {
            yield return group;
        }
    }

    private ButtonToolbarItemViewModel CreateButton(string label, System.Windows.Input.ICommand command,
        string icon)
    {
        // No tooltip is set; the caller's text becomes the Label.
        return new ButtonToolbarItemViewModel(_logger) { Label = label, Command = command, ImageUri = IconFolder + icon };
    }

    /// <summary>Icon of the selected interaction mode.</summary>
    public static string ModeIcon(DefaultInteractionActivity activity)
    {
        // NoActivity and any value not listed get the cursor icon.
        var icon = activity switch
        {
            DefaultInteractionActivity.Rotate => "C_rotate.xaml",
            DefaultInteractionActivity.Pan => "C_pan.xaml",
            DefaultInteractionActivity.Zoom => "C_zoom.xaml",
            DefaultInteractionActivity.ZoomInRegion => "C_zoom_in_region.xaml",
            _ => "C_Cursor-filled.xaml"
        };
        return IconFolder + icon;
    }

    private RadioButtonToolbarItemViewModel CreateActivity(DefaultInteractionActivity activity, string label,
        string tooltip)
    {
        // The closures capture the activity and read _target on each call, so the selected state
        // is never cached.
        return CreateOption(() => _target.LeftButton == activity, () => _target.SetLeftButton(activity),
            activity, label, tooltip, ModeIcon(activity));
    }

    private RadioButtonToolbarItemViewModel CreateViewType(SceneViewType viewType, string label, string tooltip,
        string icon)
    {
        return CreateOption(() => _target.ViewType == viewType, () => _target.SetViewType(viewType),
            viewType, label, tooltip, IconFolder + icon);
    }

    /// <summary>
    /// Common factory of the options - <paramref name="select"/> is routed through the
    /// <see cref="DelegateCommandWithTracing"/> so the button invocation gets traced like the rest of the UI.
    /// </summary>
    private RadioButtonToolbarItemViewModel CreateOption<TValue>(Func<bool> isSelected, Action select, TValue option,
        string label, string tooltip, string imageUri) where TValue : struct, Enum
    {
        // The trace name comes from the enum value's name; for example, Rotate gives
        // "SceneToolbar_Rotate", so each option is traced under its own name.
        return new RadioButtonToolbarItemViewModel(_logger, isSelected)
        {
            Label = label,
            Tooltip = tooltip,
            Command = new DelegateCommandWithTracing(select, $"SceneToolbar_{option}", _logger),
            ImageUri = imageUri
        };
    }
}
