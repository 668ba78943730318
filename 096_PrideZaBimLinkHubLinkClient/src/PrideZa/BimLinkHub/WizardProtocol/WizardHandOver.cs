/*
 * Defines the decision a wizard hands back, and a plain key=value text file that carries it
 * between processes. WriteDecision writes one UTF-8 line per field, with the format version first.
 * ReadDecision reads the file into a fresh WizardDecision and ignores unknown keys, the version
 * line and lines without a key, so any field that is absent keeps its default. A missing file, or
 * one that fails with an IOException, gives a default decision instead of an error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace PrideZa.BimLinkHub.WizardProtocol
{
    public sealed class WizardDecision
    {
        public string ProjectPath { get; set; } = string.Empty;

        public string CreateArguments { get; set; } = string.Empty;

        public WizardDestination Destination { get; set; }

        public string ModelCoordinatorId { get; set; } = string.Empty;

        /// <summary>
        /// The project argument followed by the create arguments, if any.
        /// Null when no project path is set.
        /// </summary>
        public string BuildTargetArguments()
        {
            // Without a project there is no target, so callers get null and not an empty string.
            if (string.IsNullOrEmpty(ProjectPath))
            {
                return null;
            }

            // Quotes the path so that spaces survive. For example, ProjectPath "a b" with
            // CreateArguments "-x" gives -project:"a b" -x.
            var target = "-project:\"" + ProjectPath + "\"";
            return string.IsNullOrEmpty(CreateArguments)
                ? target
                : target + " " + CreateArguments;
        }
    } // end block in WizardDecision

    public static class WizardHandOver
    {
        public const int FormatVersion = 1;

        public const string ResultArgument = "-result";

        private const string VersionKey = "version";
        private const string DestinationKey = "destination";
        private const string ProjectPathKey = "projectPath";
        private const string CreateArgumentsKey = "createArguments";
        private const string ModelCoordinatorIdKey = "mcId";

        public static void WriteDecision(string path, WizardDecision decision)
        {
            var lines = new[]
            {
                Line(VersionKey, FormatVersion.ToString(CultureInfo.InvariantCulture)),
                Line(DestinationKey, decision.Destination.ToString()),
                Line(ProjectPathKey, decision.ProjectPath),
                Line(CreateArgumentsKey, decision.CreateArguments),
                Line(ModelCoordinatorIdKey, decision.ModelCoordinatorId),
            };

            // Overwrites any existing file at path.
            File.WriteAllLines(path, lines, Encoding.UTF8);
        } // end function WriteDecision

        public static WizardDecision ReadDecision(string path)
        {
            var decision = new WizardDecision();
            foreach (var pair in ReadLines(path))
            {
                switch (pair.Key)
                {
                    case DestinationKey:
                        WizardDestination destination;
                        // The parse ignores case. An unrecognised name leaves Destination at its
                        // default.
                        if (Enum.TryParse(pair.Value, true, out destination))
                        {
                            decision.Destination = destination;
                        }

                        break;
                    case ProjectPathKey:
                        decision.ProjectPath = pair.Value;
                        break;
                    case CreateArgumentsKey:
                        decision.CreateArguments = pair.Value;
                        break;
                    case ModelCoordinatorIdKey:
                        decision.ModelCoordinatorId = pair.Value;
                        break;
                }
            }

            return decision;
        } // end function ReadDecision

        public static string NullIfEmpty(string value)
        {
            // Whitespace-only input also counts as empty, so "  " gives null.
            return string.IsNullOrWhiteSpace(value) ? null : value;
        } // end function NullIfEmpty

        private static string Line(string key, string value)
        {
            // A null value is written as empty, so it reads back as an empty string.
            return key + "=" + (value ?? string.Empty);
        } // end function Line

        private static IEnumerable<KeyValuePair<string, string>> ReadLines(string path)
        {
            string[] lines;
            try
            {
                // An absent file is treated as having no lines.
                lines = File.Exists(path) ? File.ReadAllLines(path, Encoding.UTF8) : Array.Empty<string>();
            }
            catch (IOException)
            {
                lines = Array.Empty<string>();
            }

            foreach (var line in lines)
            {
                var separator = line.IndexOf('=');
                // Skips lines with no '=' and lines where '=' is the first character, since their
                // key would be empty.
                if (separator <= 0)
                {
                    continue;
                }

                // Splits at the first '=', so a value may contain more '=' signs. The key is
                // trimmed, but the value is kept exactly as written.
                yield return new KeyValuePair<string, string>(line.Substring(0, separator).Trim(), line.Substring(separator + 1));
            }
        } // end function ReadLines
    }
} // end namespace PrideZa.BimLinkHub.WizardProtocol
