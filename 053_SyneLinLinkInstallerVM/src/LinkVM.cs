/*
 * Wraps one Link model record for display and installation. It shows localized name and
 * description text from the resource manager, falling back to the raw resource IDs, loads the
 * link's picture from the application folder, and exposes install and hyperlink commands. The
 * status flags AppInstalled, IsInstalled, PluginsFolderNeeded, ErrorMsg and IsInitialized are
 * written by LinksVM's status check. ShowInstallBtn and ShowError are derived from those flags and
 * updated through raised change notifications. Installing may first ask for a plugins folder, then
 * runs the setup tool and calls LinksVM.CheckStatus to refresh this link. The chosen folder is
 * stored in PluginsFolderStore under the link's name resource ID and is passed back to the status
 * checker as a -DIR argument.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Resources;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

using CI.Common.Tools;
using CI.Common;
using CI.UI.Common;
using CI.UI.Common.Dialogs;
using SyneLin.LinkInstaller.Model;
using SyneLin.LinkInstaller.Properties;

using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Core;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.Mvvm.Command;
using PrideZa.NetSetupHelper.Tools;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;


namespace SyneLin.LinkInstaller.VM
{
    public class LinkVM : NotifyPropertyChangedImpl
    {
        ///  <summary>
        /// Constructor.
        ///  </summary>
        ///  <param name="source">Model.</param>
        public LinkVM(Link source)
        {
            this.source = source;
            this.resman = Resources.ResourceManager;
            this.InstallCommand = new DelegateCommand(this.OnInstallCmd);
            this.HyperLinkCommand = new DelegateCommand(this.OnHyperlinkCmd);

        }

        #region Properties

        public BitmapImage Picture
        {
            get
            {
                // The image path is resolved against the application base directory. If
                // source.Image is already rooted, Path.Combine returns it unchanged.
                var uri = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, source.Image), UriKind.Absolute);

                var bi = new BitmapImage();
                bi.BeginInit();
                // OnLoad reads the whole file during EndInit, so the file is not held open.
                // IgnoreImageCache forces a fresh read instead of reusing a cached image for the
                // same URI. A new BitmapImage is built on every get.
                bi.CacheOption = BitmapCacheOption.OnLoad;
                bi.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                bi.UriSource = uri;
                bi.EndInit();
                return bi;
            }
        }

        public string Name
        {
            get
            {
                // GetString returns null for a missing resource, and the resource ID itself is
                // then shown as the name.
                return this.resman.GetString(this.source.ResID_Name) ?? source.ResID_Name;
            }
        }

        public string Description
        {
            get
            {
                return this.resman.GetString(this.source.ResID_Description) ?? source.ResID_Description;
            }
        }

        public string HyperLinkDescription
        {
            get
            {
                // A link with no hyperlink description gets an empty string without a resource
                // lookup.
                if (string.IsNullOrWhiteSpace(this.source.ResID_HyperLinkDescription))
                {
                    return string.Empty;
                }

                return this.resman.GetString(this.source.ResID_HyperLinkDescription) ?? source.ResID_HyperLinkDescription;
            }
        }

        public bool IsHyperlink
        {
            get
            {
                return this.source.Install_Method == Link.InstallMethod.URL;
            }
        }

        public bool IsInitialized
        {
            get
            {
                return this.isInitialized;
            }
            set
            {
                this.isInitialized = value;
                this.RaisePropertyChanged(nameof(IsInitialized));
            }
        }

        public bool IsInstalled
        {
            get
            {
                // True only when both flags are set. A status answer of LS=1 without APS=1 still
                // reads as not installed.
                return this.isInstalled && this.appInstalled;
            }
            set
            {
                this.isInstalled = value;
                this.RaisePropertyChanged(nameof(IsInstalled));
                // ShowInstallBtn depends on IsInstalled, so it is notified here as well.
                this.RaisePropertyChanged(nameof(ShowInstallBtn));
            }
        }

        public bool AppInstalled
        {
            get
            {
                return this.appInstalled;
            }
            set
            {
                this.appInstalled = value;
                this.RaisePropertyChanged(nameof(AppInstalled));
                // IsInstalled also depends on appInstalled, so both derived properties must be
                // re-raised when it changes.
                this.RaisePropertyChanged(nameof(IsInstalled));
                this.RaisePropertyChanged(nameof(ShowInstallBtn));
            }
        }

        public bool ShowInstallBtn
        {
            get
            {
                // For example, AppInstalled true, link not installed and a non-URL link shows the
                // button. URL links never show it.
                return this.AppInstalled && !this.IsInstalled && !this.IsHyperlink;
            }
        }

        public string VersionText
        {
            get
            {
                if (!string.IsNullOrEmpty(source.MinSupportedVersion))
                {
                    // For example, a MinSupportedVersion of "2.1" gives "Version 2.1+".
                    return "Version " + source.MinSupportedVersion + "+";
                }

                return string.Empty;
            }
        }

        public bool ShowVersionText
        {
            get
            {
                return !string.IsNullOrEmpty(this.VersionText);
            }
        }

        public string ErrorMsg
        {
            set
            {
                this.errMsg = value;
                this.RaisePropertyChanged(nameof(ErrorMsg));
                // ShowError is computed from ErrorMsg, so its binding must be told to re-read.
                this.RaisePropertyChanged(nameof(ShowError));
            }
            get
            {
                return errMsg;
            }
        }

        public bool ShowError
        {
            get
            {
                return !string.IsNullOrWhiteSpace(this.ErrorMsg);
            }
        }

        public string CheckStatusCmdExpression
        {
            get
            {
                return source.CheckStatusCommand;
            }
        }

        public string CheckStatusCmdArguments
        {
            get
            {
                return source.CheckStatusCommandArgs;
            }
        }

        /// <summary>
        /// True when the status checker's DIR answer asks for a plugins folder.
        /// </summary>
        internal bool PluginsFolderNeeded { get; set; }

        /// <summary>
        /// The saved plugins folder as a command line argument for the status checker.
        /// </summary>
        internal string SavedPluginsFolderArgument => PluginsFolderArgument(PluginsFolderStore.Get(source.ResID_Name));

        /// <summary>
        /// Builds the -DIR argument for the install and status tools. A null or empty folder yields
        /// an empty string, which both callers drop when joining arguments.
        /// </summary>
        internal static string PluginsFolderArgument(string folder)
        {
            // A path with quotes would break the command line.
            if (string.IsNullOrEmpty(folder) || folder.Contains('"'))
            {
                return string.Empty;
            }

            // Trailing backslashes are doubled so that they don't escape
            // the closing quote of the argument.
            var trailingBackslashes = folder.Length - folder.TrimEnd('\\').Length;
            // Example: C:\Plugins\ has one trailing backslash and becomes -DIR:"C:\Plugins\\".
            return "-DIR:\"" + folder + new string('\\', trailingBackslashes) + "\"";
        }

        #endregion

        #region BTN

        public ICommand InstallCommand
        {
            get;
            set;
        }

        private void OnInstallCmd()
        {
            try
            {
                // The picker is shown only when the last status check reported a DIR answer other
                // than "1".
                var pluginsFolder = this.PluginsFolderNeeded ? this.AskForPluginsFolder() : null;

                // The user dismissed the folder picker - don't start the install.
                if (this.PluginsFolderNeeded && pluginsFolder == null)
                {
                    return;
                }

                // Sets the busy indicator before the tool lookup and the process run.
                UIService.SetBusyState();

                // Resolves the executable for the install command, searching from the application
                // base directory.
                string exePath = NetFolderHelper.FindNetFolder(AppDomain.CurrentDomain.BaseDirectory, this.source.InstallCommand, ideaLogger);

                ideaLogger.LogInformation($"OnInstallCmd : source.InstallCommand : '{this.source.InstallCommand}' command : '{exePath}'");

                // Empty parts are skipped so no stray spaces appear. For example, "/i" plus a
                // folder gives /i -DIR:"folder".
                string args = string.Join(" ", new[] { this.source.InstallCommandArgs, PluginsFolderArgument(pluginsFolder) }.Where(a => !string.IsNullOrEmpty(a)));
                ProcessHelper.RunProcess(exePath, args, out string output, out string errorOut);

                // error handling
                if (!string.IsNullOrEmpty(errorOut))
                {
                    // Anything on the error stream is logged and shown, but the install event is
                    // still logged and the status is still refreshed.
                    ideaLogger.LogInformation("OnInstallCmd Failed : '" + errorOut + "'");

                    MessageBox.Show(errorOut, this.Name + " - " + Resources.InstallLog, MessageBoxButton.OK);
                }

                // log
                ideaLogger.LogEventInformation(new BimLinksInstalled(this.Name));

                // update status of specific link
                LinksVM.CheckStatus(this);
            }
            catch (Exception e)
            {
                // Any exception is shown in an error box titled with the link name, including one
                // from the folder dialog or the process launch.
                MessageBox.Show(e.Message, this.Name, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Asks the user for the plugins folder and remembers the choice.
        /// </summary>
        private string AskForPluginsFolder()
        {
            // A cancelled or closed prompt returns null, which OnInstallCmd treats as abandoning
            // the install.
            if (MessageBox.Show(PrideZa.Translation.Resources.IntegrationSDS2PlugFolder, PrideZa.Translation.Resources.IntegrationSDS2PlugFolderTitle,
                    MessageBoxButton.OKCancel, MessageBoxImage.Information) != MessageBoxResult.OK)
            {
                return null;
            }

            string defaultFolder = PluginsFolderStore.Get(this.source.ResID_Name);
            // Starts at the previously saved folder for this link, or at C: when none is saved.
            string folder = new FileFolderDialogService().ShowSelectFolderDialog(defaultFolder ?? "C:", PrideZa.Translation.Resources.IntegrationSDS2SelectPlugFolder);
            if (string.IsNullOrWhiteSpace(folder))
            {
                return null;
            }

            ideaLogger.LogInformation($"Plugins folder for {this.source.ResID_Name} chosen by the user {folder}");
            // Saving the choice lets later status checks send it through
            // SavedPluginsFolderArgument.
            PluginsFolderStore.Set(this.source.ResID_Name, folder);
            return folder;
        }

        public ICommand HyperLinkCommand
        {
            get;
            set;
        }

        private void OnHyperlinkCmd()
        {
            if (this.source.URL != null)
            {
                try
                {
                    // With UseShellExecute, the shell opens the URL in its default handler. Errors
                    // from the launch are caught and not shown.
                    Process.Start(new ProcessStartInfo(this.source.URL) { UseShellExecute = true });
                }
                catch
                {

                }
            }
        }

        #endregion

        #region Fields
        private Link source;
        private ResourceManager resman;
        private bool isInstalled;
        private bool appInstalled;
        private bool isInitialized;
        private string errMsg;
        /// <summary>
        /// One logger is shared by all LinkVM instances.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("synelin.linkinstaller.linkvm");

        #endregion
    }
}
