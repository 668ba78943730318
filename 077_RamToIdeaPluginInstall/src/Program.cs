/*
 * Command-line helper that handles its arguments one at a time, ignoring case. It can create a
 * desktop shortcut to the RAM-to-Idea app when RAM version 25 is installed, report whether RAM is
 * installed, and report whether that shortcut is valid. Logging starts first so every later step
 * can write to the log. Each query result is added as a key/value pair, and all of them are
 * printed as one JSON array after the loop. An unknown argument, or -i without RAM installed,
 * throws and ends the run before any JSON is written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

using PrideZa.Diagnostics;
using PrideZa.LinkPluginInstaller;
using PrideZa.NetSetupHelper.Tools;
using PrideZa.RamToIdea;

using Newtonsoft.Json;

namespace RamToIdeaPluginInstall
{
    class Program
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("ram25PluginInstaller");
        private const string RamVersion = "25";

        static void Main(string[] args)
        {
			// initialize Idea logging
			IdeaDiagnostics.Init("Ram25ToIdeaPluginInstaller.log", false, null, false, "Ram25ToIdeaPluginInstaller", null, useIdeaPrefix: true);

            const string exe = @"PrideZa.Ram25ToIdeaApp.exe";
            string filenameWithPath = Path.Combine("Ram25ToIdea", exe);

            // The app folder is resolved once, before the loop, because both -i and ls pass it to
            // ShortcutHelper.
            string netFolder = NetFolderHelper.FindNetFolder(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), filenameWithPath, ideaLogger); 

            // store results here
            var results = new List<KeyValuePair<string, string>>();

            foreach (var arg in args)
            {
                // Lower-casing makes "-I", "APS" and "Ls" match the same branches as their
                // lowercase forms.
                var argNorm = arg.ToLowerInvariant();
                if (argNorm == "-i")
                {
                    ideaLogger.LogInformation("Install command for RAM 2025.0 to Idea link...");

                    // install shortcut for RAM 2025.0 if installed
                    if (RamDatabase.IsInstalled(RamVersion))
                    {
                        ShortcutHelper.CreateDesktopShortcut(GetShortCutFileName(), netFolder, null, null, "Ram 2025");
                    }
                    else
                    {
                        throw new InvalidOperationException("RAM 2025.0 software is not installed on computer");
                    }
                }   
                else if (argNorm == "aps")
                {
                    // get information about installed RAM
                    int installed = RamDatabase.IsInstalled(RamVersion) ? 1 : 0;
                    // The value is the string "1" or "0", so for example an aps argument on a
                    // machine with RAM prints [{"Key":"APS","Value":"1"}].
                    results.Add(new KeyValuePair<string, string>("APS", installed.ToString()));
                }
                else if (argNorm == "ls")
                {
                    int installed = ShortcutHelper.IsShortcutValid(ShortcutFileName(), netFolder) ? 1 : 0;
                    results.Add(new KeyValuePair<string, string>("LS", installed.ToString()));
                }
                else
                {
                    throw new NotImplementedException("Not implemented command line option " + arg);
                }
            }

            // Output is written only when a query argument was given, so running with just -i
            // prints nothing to the console.
            if (results.Count > 0)
            {
                Console.Write(JsonConvert.SerializeObject(results));
            }
        }

        private static string GetShortCutFileName()
        {
            return $"PrideZa {GetIdeaVersion()} for RAM 2025.lnk";
        }
        
        private static string GetIdeaVersion()
        {
            try
            {
                // The shortcut name follows this helper's own file version, e.g. 24.1.x gives
                // "PrideZa 24.1 for RAM 2025.lnk".
                var versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                return $"{versionInfo.FileMajorPart}.{versionInfo.FileMinorPart}";
            }
            catch (Exception ex)
            {
                // If the version can't be read, a warning is logged and the version part is left
                // blank instead of stopping the install.
                ideaLogger.LogWarning($"Unable to get Idea version", ex);
                return string.Empty;
            }
        }

        private static string ShortcutFileName()
        {
            // Builds the full path on the all-users desktop, which is the location the ls check
            // examines.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), GetShortCutFileName());
        }
    }
}
