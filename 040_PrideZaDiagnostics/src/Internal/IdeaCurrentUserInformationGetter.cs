/*
 * Supplies user and environment details: the OS user name, a persistent per-machine client id, the
 * environment type, preview mode and a set of service URLs from environment variables. The client
 * id lives in a hidden ClientId.txt under the local application data folder;
 * GetUniqueUserIdentifier prepares the folder, opens the file and either reads a valid
 * 36-character id or overwrites the file with a fresh GUID. The environment type falls back to
 * production for missing or unrecognized values. Every URL getter goes through
 * GetSystemEnvironmentValue, which returns null for an unset variable and logs the outcome at
 * debug level.
 */
using PrideZa.FileLocking;

using System;
using System.IO;

namespace PrideZa.Diagnostics.Internal
{
    public class IdeaCurrentUserInformationGetter : IIdeaCurrentUserInformationGetter
    {
        /// <summary>
        /// Each constant names an environment variable read by one of the URL getters below.
        /// </summary>
        private const string AuthUrlEnvironmentName = "IDEA_AUTH_URL";
        private const string AccountApiUrlEnvironmentName = "IDEA_ACCOUNT_URL";
        private const string ConDesignProposerUrlEnvironmentName = "IDEA_CONDESIGNPROPOSER_URL";
        private const string MlProxyUrlEnvironmentName = "IDEA_MLPROXY_URL";
        private const string TroubleshootingUrlEnvironmentName = "IDEA_TROUBLESHOOTING_URL";
        private const string LauncherBackendUrlEnvironmentName = "IDEA_LAUNCHER_BACKEND_URL";
        private const string VersionUrlEnvironmentName = "IDEA_TROUBLESHOOTING_URL"; // be aware that it uses same name like TroubleshootingUrlEnvironmentName
        private const string ProjectShareUrlEnvironmentName = "IDEA_PROJECT_SHARE_URL";
        private const string ViewerUrlEnvironmentName = "IDEA_VIEWER_URL";
        private const string EltezaUrlEnvironmentName = "IDEA_ELTEZA_URL";
        private const string TokenizationUrlEnvironmentName = "IDEA_TOKENIZATION_URL";

        /// <summary>
        /// Shared by all instances and created on the class's first use, under the category
        /// diagnostics.userinfo.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("diagnostics.userinfo", LoggerCreationOptions.Standard_Logger);

        public string GetUserName()
        {
            return Environment.UserName;
        }

        /// <summary>
        /// Reads only the first line and requires exactly 36 characters, the length of
        /// Guid.ToString() in its default format (32 hex digits and 4 hyphens); a missing line or
        /// any other length throws. The reader is stored in the ref argument before reading, so the
        /// caller's finally can dispose it even when this method throws.
        /// </summary>
        private string ReadClientId(Stream stream, string cfgFilePath, ref StreamReader cfgFileReader)
        {
            cfgFileReader = new StreamReader(stream);
            string clientId = cfgFileReader.ReadLine();
            if ((null == clientId) || (clientId.Length != 36))
            {
                throw new Exception("Invalid content of the ClientId configuraiton file \"" + cfgFilePath + "\".");
            }
            ideaLogger.LogInformation("Loaded ClientId is \"" + clientId + "\".");
            return clientId;
        }

        /// <summary>
        /// Overwrites the file with a new GUID; seeking to the start and truncating to zero length
        /// ensures no bytes of the old invalid content remain after the new line.
        /// </summary>
        private string GenerateClientId(Stream stream, string cfgFilePath)
        {
            string clientId = Guid.NewGuid().ToString();
            stream.Seek(0, SeekOrigin.Begin);
            stream.SetLength(0);
            // Disposing the writer flushes the id to the stream and also closes the underlying
            // stream.
            using (StreamWriter cfgFileWriter = new StreamWriter(stream))
            {
                cfgFileWriter.WriteLine(clientId);
            }
            File.SetAttributes(cfgFilePath, FileAttributes.Hidden);
            ideaLogger.LogInformation("Generated a new unique ClientId value \"" + clientId + "\" and stored into \"" + cfgFilePath + "\".");
            return clientId;
        }

        /// <summary>
        /// Returns an id persisted in LocalApplicationData\SYNELIN\ClientId.txt. The id is created
        /// on first use, or whenever the stored content is invalid.
        /// </summary>
        public string GetUniqueUserIdentifier()
        {
            // Folder under LocalApplicationData that holds the id file.
            string uniqueIdFilesDirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN");

            // A plain file with the folder's name would make CreateDirectory fail, so it is
            // deleted first.
            if (File.Exists(uniqueIdFilesDirPath))
            {
                ideaLogger.LogInformation("File \"" + uniqueIdFilesDirPath + "\" exists, deleting it.");
                File.Delete(uniqueIdFilesDirPath);
            }
            if (!Directory.Exists(uniqueIdFilesDirPath))
            {
                ideaLogger.LogInformation("Creating directory \"" + uniqueIdFilesDirPath + "\".");
                Directory.CreateDirectory(uniqueIdFilesDirPath);
            }
            string uniqueIdFilePath = Path.Combine(uniqueIdFilesDirPath, "ClientId.txt");

            ideaLogger.LogDebug("Openning the file '" + uniqueIdFilePath + "'.");

            // Setting the attribute throws when the file does not exist yet, as on first run; the
            // error is only logged at debug level and opening continues.
            try
            {
                File.SetAttributes(uniqueIdFilePath, FileAttributes.Hidden);
            }
            catch (Exception e)
            {
                ideaLogger.LogDebug("Setting of the file '" + uniqueIdFilePath + "' attributes failed", e);
            }
            
            // OpenOrCreate yields an empty file on first run; ReadLine then returns null,
            // validation throws, and the catch generates and stores a new id.
            using (ExclusiveFileStream fileStream = new ExclusiveFileStream(uniqueIdFilePath, System.IO.FileMode.OpenOrCreate))
            {
                StreamReader cfgFileReader = null;
                try
                {
                    return ReadClientId(fileStream, uniqueIdFilePath, ref cfgFileReader);
                }
                catch (Exception e)
                {
                    // Any failure while reading, including an I/O error and not only invalid
                    // content, leads to a new id replacing the stored one.
                    ideaLogger.LogDebug("Loading ClientId value from \"" + uniqueIdFilePath + "\" failed with error " +
                        e.Message + ". Generating a new unique ClientId.");

                    return GenerateClientId(fileStream, uniqueIdFilePath);
                }
                finally
                {
                    // The reader is null only if wrapping the stream failed; otherwise it is
                    // disposed here after either path returns.
                    if (null != cfgFileReader)
                    {
                        cfgFileReader.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Returns production unless IDEA_ENVIRONMENT_TYPE holds one of four accepted values,
        /// compared exactly and case-sensitively; e.g. "Development" is logged as unsupported and
        /// production is returned. An exception is logged as a warning and the value held at that
        /// point is returned.
        /// </summary>
        public string GetIdeaEnvironmentTypeString()
        {
            string ret = "production";

            try
            {
                ideaLogger.LogDebug("Configuring according to presence of environment variable IDEA_ENVIRONMENT_TYPE.");
                string ideaEnvironmentTypeValue = Environment.GetEnvironmentVariable("IDEA_ENVIRONMENT_TYPE");

                ideaLogger.LogTrace("IDEA_ENVIRONMENT_TYPE = '{IDEA_ENVIRONMENT_TYPE}'", ideaEnvironmentTypeValue == null ? "" : ideaEnvironmentTypeValue);
                if (ideaEnvironmentTypeValue != null)
                {
                    if (ideaEnvironmentTypeValue == "development"
                        || ideaEnvironmentTypeValue == "automated-testing"
                        || ideaEnvironmentTypeValue == "internal-testing"
                        || ideaEnvironmentTypeValue == "production")
                    {
                        ideaLogger.LogDebug("accepting supported value of IDEA_ENVIRONMENT_TYPE '{IDEA_ENVIRONMENT_TYPE}'", ideaEnvironmentTypeValue);
                        ret = ideaEnvironmentTypeValue;
                    }
                    else
                    {
                        ideaLogger.LogInformation("Unsupported value IDEA_ENVIRONMENT_TYPE '{IDEA_ENVIRONMENT_TYPE}')", ideaEnvironmentTypeValue == null ? "" : ideaEnvironmentTypeValue);
                    }
                }
                else
                {
                    ideaLogger.LogDebug("Value IDEA_ENVIRONMENT_TYPE does not exist, using '{IDEA_ENVIRONMENT_TYPE}' environment type for the release build", "production");
                    ret = "production";
                }

                ideaLogger.LogInformation("Environment type is \"" + ret + "\".");
            }
            catch (Exception e)
            {
                ideaLogger.LogWarning("Determining the type of environment failed with error ", e);
            }

            return ret;
        }

        /// <summary>
        /// Delegates the decision to PreviewMode and only logs the resulting application mode
        /// before returning it.
        /// </summary>
        public bool IsIdeaPreviewModeEnabled()
        {
            bool ret = PreviewMode.IsEnabledInEnvironment();
            ideaLogger.LogInformation("Application mode is \"" + PreviewMode.ReportedAppMode(ret) + "\".");
            return ret;
        }

        /// <summary>
        /// Reads the same variable as GetTroubleshootingUrlEnvironmentValue, so both getters return
        /// the same value.
        /// </summary>
        public string GetVersionUrlEnvironmentValue()
        {
            return GetSystemEnvironmentValue(VersionUrlEnvironmentName);
        }

        public string GetProjectShareUrlEnvironmentValue()
        {
            return GetSystemEnvironmentValue(ProjectShareUrlEnvironmentName);
        }

        public string GetAuthUrlEnvironmentValue()
        {
            return GetSystemEnvironmentValue(AuthUrlEnvironmentName);
        }

        public string GetAccountApiUrlEnvironmentValue()
        {
            return GetSystemEnvironmentValue(AccountApiUrlEnvironmentName);
        }

        public string GetConDesignProposerUrlEnvironmentValue()
        {
            return GetSystemEnvironmentValue(ConDesignProposerUrlEnvironmentName);
        }

        public string GetMlProxyUrlEnvironmentValue()
        {
            return GetSystemEnvironmentValue(MlProxyUrlEnvironmentName);
        }

        public string GetTroubleshootingUrlEnvironmentValue()
        {
            return GetSystemEnvironmentValue(TroubleshootingUrlEnvironmentName);
        }

        public string GetLauncherBackendUrlEnvironmentValue()
        {
            return GetSystemEnvironmentValue(LauncherBackendUrlEnvironmentName);
        }

        public string GetViewerUrlEnvironmentValue()
        {
            return GetSystemEnvironmentValue(ViewerUrlEnvironmentName);
        }

        public string GetEltezaUrlEnvironmentValue()
        {
            return GetSystemEnvironmentValue(EltezaUrlEnvironmentName);
        }

        public string GetTokenizationUrlEnvironmentValue()
        {
            return GetSystemEnvironmentValue(TokenizationUrlEnvironmentName);
        }

        /// <summary>
        /// Returns the variable's value unchanged, or null when it is unset, logging either case at
        /// debug level.
        /// </summary>
        private string GetSystemEnvironmentValue(string environmentVariableName)
        {
            string ret = Environment.GetEnvironmentVariable(environmentVariableName);
            if (ret != null)
            {
                ideaLogger.LogDebug("System environment variable {Name} has a value '{Value}'", environmentVariableName, ret);
            }
            else
            {
                ideaLogger.LogDebug("System environment variable {Name} does not exist", environmentVariableName);
            }
            return ret;
        }
    }
}
