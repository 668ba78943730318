/*
 * Stores the signed-in user's settings by handing every read, write and removal to one
 * FileProvider, and gives that FileProvider the application-data default path when it has none.
 * The FilePath property reads and sets the FileProvider's own path, so the two never differ.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Providers
{
    /// <summary>
    /// The settings of the signed-in user, kept in a JSON file in the user's application-data
    /// folder (<see cref="DefaultFilePath"/>).
    /// </summary>
    public class WindowsUserProvider : IProvider
    {
        public const string FileName = "UserSettings.json";

        private readonly FileProvider fileProvider;

        public WindowsUserProvider(FileProvider fileProvider)
        {
            // The null check comes first, so the path test below never runs on a null
            // FileProvider.
            this.fileProvider = fileProvider ?? throw new ArgumentNullException(nameof(fileProvider));
            // Only a null, empty or whitespace path is replaced; a path set on the FileProvider
            // before construction is kept.
            if (string.IsNullOrWhiteSpace(fileProvider.FilePath))
            {
                fileProvider.FilePath = DefaultFilePath;
            }
        }

        /// <summary>%APPDATA%\PrideZa\SharedSettings\UserSettings.json (on Linux under ~/.config).</summary>
        public static string DefaultFilePath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify),
            "PrideZa",
            "SharedSettings",
            FileName);

        /// <summary>The user's settings file.</summary>
        public string FilePath
        {
            get => fileProvider.FilePath;
            // Changes the path the shared FileProvider uses for every later read and write, also
            // for any other holder of the same FileProvider instance.
            set => fileProvider.FilePath = value;
        }

        /// <summary>
        /// Adds nothing to the FileProvider's behaviour; the members are virtual so a derived
        /// provider can change one operation.
        /// </summary>
        public virtual IDictionary<Key, object> Read(IReadOnlyCollection<KeyWithType> keys) => fileProvider.Read(keys);

        public virtual void Write(IDictionary<Key, object> values) => fileProvider.Write(values);

        public virtual void Remove(IEnumerable<Key> keys) => fileProvider.Remove(keys);
    }
}
