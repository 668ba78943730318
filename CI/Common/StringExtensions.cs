namespace CI.Common
{
	public static class StringExtensions
	{
		/// <summary>True when the text is null or empty (as <see cref="string.IsNullOrEmpty(string)"/>, called on the text).</summary>
		public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);
	}
}
