namespace PrideZa.Connections.PresentationLogic;

/// <summary>Operations over paired lists.</summary>
internal static class ListExtensions
{
	/// <summary>The items of both sequences paired by position, as many pairs as the shorter one has items.</summary>
	public static IEnumerable<(TFirst First, TSecond Second)> Zip<TFirst, TSecond>(IEnumerable<TFirst> first, IEnumerable<TSecond> second)
	{
		return Enumerable.Zip(first, second, (a, b) => (a, b));
	}
}
