/*
 * Stores one user preference, whether to start automatically, in a JSON file under the user's
 * application-data folder. Load copies the file's value into AutoStart, and Save writes the
 * current value back. Both log failures as warnings instead of throwing, so a missing or
 * unreadable file leaves AutoStart unchanged.
 */
using System;
using System.IO;
using System.Text.Json;
using PrideZa.Diagnostics;

namespace Zennefen.ApiKeyStorage
{
	public class ZennefenUserPreferences
	{
		private readonly string _filePath;
		private readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger(
			"zennefen.userpreferences",
			PrideZa.Diagnostics.LoggerCreationOptions.CreateIntegrationToolLogger);

		public ZennefenUserPreferences()
			: this(Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				"SYNELIN", "Zennefen", "preferences.json"))
		{
		}

		internal ZennefenUserPreferences(string filePath) => _filePath = filePath;

		internal string FilePath => _filePath;

		public bool AutoStart { get; set; }

		public void Load()
		{
			try
			{
				if (File.Exists(_filePath))
				{
					var dto = JsonSerializer.Deserialize<PreferencesDto>(File.ReadAllText(_filePath));
					// A file containing the JSON literal null deserializes to null, which keeps
					// the current AutoStart.
					if (dto != null)
					{
						AutoStart = dto.AutoStart;
					}
					_logger.LogDebug("Preferences loaded from {FilePath}", _filePath);
				}
			}
			catch (Exception ex)
			{
				_logger.LogWarning("Failed to load preferences from {FilePath}: {ExMessage}", _filePath, ex.Message);
			}
		}

		public void Save()
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(_filePath)!);
				// Serializing this object writes only public properties, so FilePath is left out
				// and the output matches PreferencesDto.
				File.WriteAllText(_filePath, JsonSerializer.Serialize(this));
				_logger.LogDebug("Preferences saved to {FilePath}", _filePath);
			}
			catch (Exception ex)
			{
				_logger.LogWarning("Failed to save preferences to {FilePath}: {ExMessage}", _filePath, ex.Message);
			}
		}

		private sealed class PreferencesDto
		{
			public bool AutoStart { get; set; }
		}
	}
}
