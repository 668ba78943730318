/*
 * Imports a manufacturer catalog from a JSON file into a per-user vendor folder and returns a
 * table description for it. The path comes from the argument or, when that is null or empty, from
 * a file dialog. The text is deserialized into ImportFile with a custom converter and
 * re-serialized as indented camelCase JSON with null properties left out. That JSON is written to
 * disk before the table description is built, so a failed write means no description is returned.
 */
using PrideZa.MprlModelManufacturers;
using PrideZa.MprlModelManufacturers.Factories;
using PrideZa.MprlModelManufacturers.Interfaces;
using SyneLin.MprlModel;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.IO;

namespace SyneLin.MprlEditor.Util
{
    public class ImporterJSON
    {
        public static DatabaseTableDescription ImportManufacturerFromFile(string tableDataFilePath = null)
        {
            if (string.IsNullOrEmpty(tableDataFilePath))
            {
                var openFileDialog = new OpenFileDialog()
                {
                    Filter = "JSON file|*.json",
                    CheckFileExists = true,
                    CheckPathExists = true,
                    Multiselect = false
                };
                bool? showDialog = openFileDialog.ShowDialog();
                // ShowDialog returns a nullable bool, and both null and false mean no file was
                // chosen; the caller then gets null and nothing is written.
                if (showDialog == null || showDialog == false) return null;
                tableDataFilePath = openFileDialog.FileName;
            }

            ImportFile importFile = DeserializeImportFile(File.ReadAllText(tableDataFilePath));
            string serializedData = SerializeInMprlDatabaseFormat(importFile);

            string userPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),"SYNELIN_MPRL","Vendors");
            Directory.CreateDirectory(userPath);
            // The full path is normalized to end in exactly one separator, so the prefix check
            // below cannot match a sibling folder such as "Vendors2".
            string vendorsRoot = Path.TrimEndingDirectorySeparator(Path.GetFullPath(userPath)) + Path.DirectorySeparatorChar;
            // Manufacturer and catalog version are joined with no separator, so "Foo" and "12"
            // give "Foo12.json"; GetFullPath resolves any ".." segments they contain.
            string targetFilePath = Path.GetFullPath(Path.Combine(vendorsRoot, importFile.Manufacturer + importFile.CatalogVersion + ".json"));
            // A name that resolves outside the vendors folder fails this case-insensitive prefix
            // test and nothing is written.
            if (!targetFilePath.StartsWith(vendorsRoot, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException("ImportManufacturerFromFile: Manufacturer and catalog version do not form a valid vendor file name.");
            // An existing file with the same name is overwritten.
            File.WriteAllText(targetFilePath, serializedData);

            var databaseTable = new DatabaseTableDescription();
            databaseTable.ContainerType = TableContainerType.Xaml;
            databaseTable.UserTable = false;
            // The table ID is computed from the manufacturer, the catalog version and the name of
            // the Anchor table type.
            databaseTable.TableUniqueID = AnchorGradeCatalogMapper.GenerateGuidFromStrings(importFile.Manufacturer, importFile.CatalogVersion, nameof(TableType.Anchor));

            return databaseTable;
        }

        /// <summary>
        /// Deserializes <see cref="ImportFile"/> and maps string values of numeric fields to numeric values.
        /// </summary>
        private static ImportFile DeserializeImportFile(string fileContent)
        {
            JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings();
            jsonSerializerSettings.Converters = new[] { new ImportFileConverter() };

            return JsonConvert.DeserializeObject<ImportFile>(fileContent, jsonSerializerSettings);
        }

        /// <summary>
        /// Converts instance of <see cref="ImportFile"/> to a string with Mprl table data format.
        /// </summary>
        private static string SerializeInMprlDatabaseFormat(ImportFile data)
        {
            DefaultContractResolver contractResolver = new DefaultContractResolver
            {
                NamingStrategy = new CamelCaseNamingStrategy()
            };

            var jsonSerializerSettings = new JsonSerializerSettings()
            {
                ContractResolver = contractResolver,
                Formatting = Formatting.Indented,
                NullValueHandling = NullValueHandling.Ignore
            };

            string serialize = JsonConvert.SerializeObject(data, jsonSerializerSettings);

            return serialize;
        }
    }
}
