namespace PrideZa.PropertyGrid.Types
{
	/// <summary>
	/// This property can be used to navigate to <see cref="Target"/>.
	/// </summary>
	/// <param name="Text">The displayed text.</param>
	/// <param name="Target">A value navigated to user can select this.</param>
	public sealed record TargetPropertyValue(string Text, object? Target = null);
}
