using System;
using System.IO;

namespace Zennefen.WS.Common.Tools
{
    /// <summary>Settings shared by the web-service tools.</summary>
    public static class ApplicationSettings
    {
        public static FileSettingsSection FileSettings { get; } = new FileSettingsSection();

        public class FileSettingsSection
        {
            /// <summary>
            /// The user's local data folder for Zennefen tools: ZENNEFEN_LOCAL_DATA when set, otherwise
            /// "Zennefen" under the local application data folder.
            /// </summary>
            public string LocalProfileDataFolder
            {
                get
                {
                    string configured = Environment.GetEnvironmentVariable("ZENNEFEN_LOCAL_DATA");
                    if (!string.IsNullOrEmpty(configured))
                        return configured;
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zennefen");
                }
            }
        }
    }
}
