using System;
using System.Collections.Generic;
using System.IO;

using Newtonsoft.Json;

namespace SyneLin.LinkInstaller.VM
{
    /// <summary>
    /// Remembers the plugins folder the user chose for each link (by its name ID), in a JSON file of the user's
    /// local application data.
    /// </summary>
    internal static class PluginsFolderStore
    {
        private static readonly string StoreFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN", "LinkInstaller", "PluginsFolders.json");

        // Status checks read it from worker threads while an install may write it.
        private static readonly object StoreLock = new object();

        /// <summary>
        /// The folder saved for the link, null when none was saved.
        /// </summary>
        internal static string Get(string linkName)
        {
            lock (StoreLock)
            {
                return Read().TryGetValue(linkName, out string folder) ? folder : null;
            }
        }

        internal static void Set(string linkName, string folder)
        {
            lock (StoreLock)
            {
                Dictionary<string, string> folders = Read();
                folders[linkName] = folder;
                Directory.CreateDirectory(Path.GetDirectoryName(StoreFile));
                File.WriteAllText(StoreFile, JsonConvert.SerializeObject(folders, Formatting.Indented));
            }
        }

        private static Dictionary<string, string> Read()
        {
            return File.Exists(StoreFile)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(StoreFile)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }
    }
}
