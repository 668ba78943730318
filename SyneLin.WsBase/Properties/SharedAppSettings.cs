using System;
using System.IO;
using System.Text.Json;

namespace SyneLin.WsBase.Properties
{
	/// <summary>
	/// The user settings the WS applications share (favourite cross-sections of the shape browser, the
	/// default unit system), kept in SharedAppSettings.json under the user's local application data.
	/// Read once on first use; <see cref="Save"/> writes them back.
	/// </summary>
	public sealed class SharedAppSettings
	{
		private static readonly Lazy<SharedAppSettings> _default = new Lazy<SharedAppSettings>(Load);

		public static SharedAppSettings Default => _default.Value;

		/// <summary>Where the settings are kept; set before first use to keep them elsewhere.</summary>
		public static string FilePath { get; set; } = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SyneLin", "SharedAppSettings.json");

		/// <summary>The favourite cross-section groups, as FavoriteCrossSectionsXml writes them.</summary>
		public string FavoritesCrossSections { get; set; } = string.Empty;

		/// <summary>The name of the unit system new projects use.</summary>
		public string DefaultUnitSystem { get; set; } = string.Empty;

		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			File.WriteAllText(FilePath, JsonSerializer.Serialize(this));
		}

		private static SharedAppSettings Load()
		{
			if (!File.Exists(FilePath))
				return new SharedAppSettings();
			return JsonSerializer.Deserialize<SharedAppSettings>(File.ReadAllText(FilePath)) ?? new SharedAppSettings();
		}
	}
}
