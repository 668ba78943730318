/*
 * Tests that the preferences object saves its auto-start flag to a JSON file under a temporary
 * folder and loads it back. It also tests that loading from an absent or unparsable file leaves
 * the flag at the value it already held.
 */
using Xunit;
using Zennefen.ApiKeyStorage;

namespace Backend.Tests;

/// <summary>The Zennefen link's preferences (070), saved to and loaded from their JSON file.</summary>
public class Part070ApiKeyStorageTests
{
    [Fact]
    public void Preferences_are_saved_and_loaded_and_a_missing_or_broken_file_keeps_them()
    {
        string folder = Directory.CreateTempSubdirectory("prefs070-").FullName;
        try
        {
            // The subfolder does not exist yet, so the save below must create it or the second
            // load reads nothing.
            string file = Path.Combine(folder, "Zennefen", "preferences.json");
            var missing = new ZennefenUserPreferences(file);
            missing.Load();
            Assert.False(missing.AutoStart);

            new ZennefenUserPreferences(file) { AutoStart = true }.Save();
            var loaded = new ZennefenUserPreferences(file);
            loaded.Load();
            Assert.True(loaded.AutoStart);

            File.WriteAllText(file, "{ not json");
            // The flag starts true here, so the assert can tell a kept value apart from a reset to
            // false after the parse failure.
            var broken = new ZennefenUserPreferences(file) { AutoStart = true };
            broken.Load();
            Assert.True(broken.AutoStart);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
