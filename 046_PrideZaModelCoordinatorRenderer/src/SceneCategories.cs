using PrideZa.Common.Renderer.Core;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>The categories of the scene's items.</summary>
internal static class SceneCategories
{
  /// <summary>The physical model: the member solids.</summary>
  public static CategoryMask Physical { get; } = CategoryMask.Of(0);

  /// <summary>The analytical members.</summary>
  public static CategoryMask Analytical { get; } = CategoryMask.Of(1);

  /// <summary>Geometry painted for display alone.</summary>
  public static CategoryMask CadOnly { get; } = CategoryMask.Of(2);
}
