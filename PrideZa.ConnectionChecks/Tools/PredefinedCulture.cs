using System;
using System.Globalization;

namespace PrideZa.ConnectionChecks.Tools
{
	/// <summary>Reads a language setting (a culture name such as "en-US" or "de") as one of the cultures the system defines.</summary>
	public static class PredefinedCulture
	{
		/// <summary>The predefined culture of the name; null for an empty name or one that names no predefined culture.</summary>
		public static CultureInfo TryCreate(string name)
		{
			if (string.IsNullOrWhiteSpace(name))
			{
				return null;
			}

			try
			{
				return CultureInfo.GetCultureInfo(name.Trim(), predefinedOnly: true);
			}
			catch (CultureNotFoundException)
			{
				return null;
			}
			catch (ArgumentException)
			{
				return null;
			}
		}
	}
}
