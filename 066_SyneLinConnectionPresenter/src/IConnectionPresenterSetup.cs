using CI.EyeshotAdapter;
using CI.GraphicModel;
using GALVENO.Results;
using SyneLin.ConnectionPresenter.Connection;
using SyneLin.ConnectionPresenter.Connection.Interfaces;
using SyneLin.WsBase.SharedSettings;
using System.Collections.Generic;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter;

/// <summary>
/// Drawing options for the connection scene. TextSizeScale is a percentage, not a factor, so 100
/// keeps text at its base height; with 150, a height of 8 becomes 12. SizeOfMainElement is the base
/// size that minimum sizes are scaled from when zooming. ClippingBoxMode controls whether the box
/// is shown, and ClippingBoxEditMode controls whether it can be edited. SelectedItems has no
/// setter, so callers change the returned list in place rather than replacing it. Result diagram
/// settings are kept in IResultsPresenterSetup.
/// </summary>
public interface IConnectionPresenterSetup
{
    /// <summary>
    /// Gets or sets whether to draw solids.
    /// </summary>
    bool DrawSolids { get; set; }

    /// <summary>
    /// Gets or sets whether to draw inner welds.
    /// </summary>
    bool DrawInnerWelds { get; set; }

    /// <summary>
    /// Gets or sets whether to draw LCS.
    /// </summary>
    bool DrawLCS { get; set; }

    /// <summary>
    /// Gets or sets color for the beam top flange color.
    /// </summary>
    Color TopFlangeColor { get; set; }

    /// <summary>
    /// Gets or sets color for the beam bottom flange color.
    /// </summary>
    Color BottomFlangeColor { get; set; }

    /// <summary>
    /// Gets or sets color for the beam web color.
    /// </summary>
    Color WebColor { get; set; }

    /// <summary>
    /// Gets or sets color for any other beam color.
    /// </summary>
    Color OthersColor { get; set; }

    /// <summary>
    /// Gets or sets whether to draw the Beam LCS.
    /// </summary>
    bool DrawBeamLCS { get; set; }

    bool DrawAM { get; set; }

    /// <summary>
    /// Gets or sets item for choosing max values from internal force group.
    /// </summary>
    MaxValueGroup MaxValueForPresentation { get; set; }

    /// <summary>
    /// Gets or sets whether to draw load in internal forces.
    /// </summary>
    bool DrawLoad { get; set; }

    /// <summary>
    /// Gets or sets whether to draw node label.
    /// </summary>
    bool DrawNodeLabel { get; set; }

    /// <summary>
    /// Gets or sets whether to draw connection label.
    /// </summary>
    bool DrawConnectionLabel { get; set; }

    /// <summary>
    /// Gets or sets whether to draw plate label.
    /// </summary>
    bool DrawPlateLabel { get; set; }

    /// <summary>
    /// Gets or sets whether to draw group label.
    /// </summary>
    bool DrawGroupLabel { get; set; }

    /// <summary>
    /// Gets or sets whether to draw beam model.
    /// </summary>
    bool DrawBeamModel { get; set; }

    /// <summary>
    /// Gets or sets whether to use deformed structure.
    /// </summary>
    bool DeformedStructure { get; set; }

    /// <summary>
    /// Gets or sets whether to draw axis or structure members.
    /// </summary>
    bool DrawMemberAxis { get; set; }

    /// <summary>
    /// Gets or sets whether to draw values of structure member forces.
    /// </summary>
    bool PresentsInternalForces { get; set; }

    /// <summary>
    /// Gets or sets whether to draw member label.
    /// </summary>
    bool DrawMemberLabel { get; set; }

    /// <summary>
    /// Gets or sets type of label.
    /// </summary>
    LabelType DrawnLabel { get; set; }

    /// <summary>
    /// Base size of connection elements.<br />
    /// It's used to scale min size because of zoom.
    /// </summary>
    public double SizeOfMainElement { get; set; }

    /// <summary>
    /// Gets or sets the object scale of XYZ axis.
    /// </summary>
    public double ConnectionScaleXYZ { get; set; }

    /// <summary>
    /// Gets or sets palette setting data.
    /// </summary>
    PaletteSettingData PaletteSetting { get; set; }

    /// <summary>
    /// Gets selected entities in presentation
    /// </summary>
    List<object> SelectedItems { get; }

    /// <summary>
    /// Use true for Connection Reciever.
    /// </summary>
    bool UseTexture1D { get; set; }

    /// <summary>
    /// Gets or sets the text size scale.<br />
    /// Scales in percent (100,50,200,...)
    /// </summary>
    public float TextSizeScale { get; set; }

    /// <summary>
    /// Gets or sets whether rectangle is in edit mode.
    /// </summary>
    public bool ClippingBoxEditMode { get; set; }

    /// <summary>
    /// Gets or sets whether clipping box is displayed.
    /// </summary>
    public bool ClippingBoxMode { get; set; }

    /// <summary>
    /// Is the presentation being used for report?
    /// </summary>
    public bool Report { get; set; }

    /// <summary>
    /// Gets or sets whether to draw temperature values.
    /// </summary>
    public bool DrawTemperature { get; set; }
}
