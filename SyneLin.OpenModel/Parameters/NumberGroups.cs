namespace SyneLin.OpenModel.Parameters
{
	/// <summary>A value repeated <see cref="Count"/> times, e.g. "3*50" in a grid layout.</summary>
	public class ValueCount
	{
		public double Value { get; set; }
		public int Count { get; set; }

		public static ValueCount Create(double value, int count) => new ValueCount { Value = value, Count = count };
	}

	/// <summary>Rows of repeated values that lay out a grid of fasteners.</summary>
	public class NumberGroups : List<List<ValueCount>>
	{
	}
}
