/*
 * Parentless root of a layout tree. Each instance takes the next number from a static counter,
 * starting at 1.
 */
namespace PrideZa.PropertyGrid.Presentation.Layout
{
	public class LayoutRoot : LayoutNode
	{
		private static long _generationsCount;
		public long LayoutGeneration { get; }

		internal LayoutRoot()
		{
			LayoutGeneration = GetGenerationId();
		}

		private static long GetGenerationId()
		{
			return ++_generationsCount;
		}
	}
}
