namespace PrideZa.SettingsUI.Services
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// The saved templates of the settings sections.
    /// </summary>
    public interface ISettingsTemplateRepository
    {
        /// <summary>The names of the templates saved for the section with the given settings tag.</summary>
        IList<string> GetTemplateNames(string settingsTag);
    }

    /// <summary>
    /// Templates kept as files in a folder per section (named by its settings tag) under a root folder; a
    /// template's name is its file name without extension.
    /// </summary>
    public class TemplatesOnDisk : ISettingsTemplateRepository
    {
        private readonly string folder;

        public TemplatesOnDisk(string folder)
        {
            this.folder = folder;
        }

        public IList<string> GetTemplateNames(string settingsTag)
        {
            var sectionFolder = Path.Combine(this.folder, settingsTag);
            if (!Directory.Exists(sectionFolder))
            {
                return new List<string>();
            }

            return Directory.GetFiles(sectionFolder)
                .Select(Path.GetFileNameWithoutExtension)
                .OrderBy(name => name, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }
    }
}
