namespace SyneLin.MprlService.ConversionTable
{
	/// <summary>
	/// A table turning a name used outside the library (a source model's material or section name)
	/// into the library names it stands for.
	/// </summary>
	public interface IMprlNameConversionTable
	{
		/// <summary>
		/// True with the library names in <paramref name="result"/> when the table holds
		/// <paramref name="name"/>; false otherwise.
		/// </summary>
		bool TryConvertName(string name, out string[] result);
	}
}
