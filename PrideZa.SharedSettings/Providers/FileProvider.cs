using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrideZa.SharedSettings.Services;

namespace PrideZa.SharedSettings.Providers
{
    /// <summary>
    /// Values kept in a JSON file at <see cref="FilePath"/>, read on each use. A missing file holds
    /// no values; it is created, with its folder, on the first write.
    /// </summary>
    public class FileProvider : JsonProvider
    {
        public FileProvider(ISerializerService serializer)
            : base(serializer)
        {
        }

        public string FilePath { get; set; }

        protected override JObject Load()
        {
            string path = RequirePath();
            return File.Exists(path) ? Parse(File.ReadAllText(path)) : new JObject();
        }

        protected override void Save(JObject changed)
        {
            string path = RequirePath();
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(folder);

            // Written beside the file and moved over it, so a reader never sees half a file.
            string temporary = path + ".tmp";
            File.WriteAllText(temporary, changed.ToString(Formatting.Indented));
            File.Move(temporary, path, true);
        }

        private string RequirePath()
        {
            if (string.IsNullOrWhiteSpace(FilePath))
            {
                throw new InvalidOperationException("The settings file provider has no file path.");
            }

            return FilePath;
        }
    }
}
