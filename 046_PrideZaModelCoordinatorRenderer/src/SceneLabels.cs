using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;
using System.Numerics;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>The fonts and styles of the scene's labels.</summary>
internal static class SceneLabels
{
  /// <summary>The font of a member's label, ten points at 96 DPI.</summary>
  public static TextFormat Member { get; } = new("Segoe UI", 10f * 96f / 72f);

  /// <summary>A member's label style.</summary>
  public static LabelStyle MemberStyle { get; } = new()
  {
    TextColor = ColorVectors.Of(SceneLabelLook.Text),
    Background = ColorVectors.Of(SceneLabelLook.LargeBackground),
    Padding = new Vector2(3f, 0f)
  };

  /// <summary>The smaller font of the plate labels.</summary>
  public static TextFormat Plate { get; } = new("Segoe UI", 11f);

  /// <summary>The plate labels' style.</summary>
  public static LabelStyle PlateStyle { get; } = new()
  {
    TextColor = ColorVectors.Of(SceneLabelLook.Text),
    Background = ColorVectors.Of(SceneLabelLook.SmallBackground)
  };

  /// <summary>A force's value.</summary>
  public static LabelStyle ForcesStyle { get; } = new()
  {
    TextColor = ColorVectors.Of(SceneLabelLook.ColouredBackgroundText),
    Background = ColorVectors.Of(SceneLabelLook.ForcesBackground)
  };

  /// <summary>A node's font, the plate's.</summary>
  public static TextFormat Node => Plate;

  /// <summary>A node's style, the plate's.</summary>
  public static LabelStyle NodeStyle => PlateStyle;

  /// <summary>A force's font, the plate's.</summary>
  public static TextFormat Forces => Plate;

  // A connection's label coloured by its calculation status.
  private static LabelStyle PassedStyle { get; } = MemberStyle with
  {
    TextColor = ColorVectors.Of(SceneLabelLook.ColouredBackgroundText),
    Background = ColorVectors.Of(SceneLabelLook.PassedBackground)
  };

  /// <summary>
  /// Like PassedStyle, this keeps the member style's padding of 3 by 0 and changes only the
  /// colours.
  /// </summary>
  private static LabelStyle FailedStyle { get; } = MemberStyle with
  {
    TextColor = ColorVectors.Of(SceneLabelLook.ColouredBackgroundText),
    Background = ColorVectors.Of(SceneLabelLook.FailedBackground)
  };

  /// <summary>A connection's label style by its calculation status: passed, failed, or else the member's.</summary>
  public static LabelStyle ConnectionStyle(CalculationStatus status)
  {
    // Any status other than Passed and Failed falls back to the uncoloured member style, including
    // values added to the enum later.
    return status switch
    {
      CalculationStatus.Passed => PassedStyle,
      CalculationStatus.Failed => FailedStyle,
      _ => MemberStyle
    };
  }

  /// <summary>A suggestion bubble's font, the member's in bold.</summary>
  public static TextFormat SuggestionBubble { get; } = Member with { Weight = TextWeight.Bold };

  /// <summary>The suggestion bubble's style: the member's, in the bubble's own colours.</summary>
  public static LabelStyle SuggestionBubbleStyle(SuggestionBubble bubble) => MemberStyle with
  {
    TextColor = ColorVectors.Of(bubble.TextColor),
    Background = ColorVectors.Of(bubble.Fill)
  };

  /// <summary>A suggestion bubble's anchor by the side it is placed on.</summary>
  public static LabelAlignment SuggestionBubbleAlignment(SuggestionBubbleSide side)
  {
    // A side not listed here throws, so a new SuggestionBubbleSide value needs an anchor of its
    // own before bubbles can be placed on it.
    return side switch
    {
      SuggestionBubbleSide.Right => LabelAlignment.BottomCenter,
      SuggestionBubbleSide.Left => LabelAlignment.MiddleLeft,
      SuggestionBubbleSide.Both => LabelAlignment.Center,
      _ => throw new ArgumentOutOfRangeException(nameof(side), side, null)
    };
  }
}
