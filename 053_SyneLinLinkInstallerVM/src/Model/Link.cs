namespace SyneLin.LinkInstaller.Model
{
    /// <summary>
    /// A BIM link the installer window lists: its texts (resource IDs), picture, the tool that checks its
    /// status and the command that installs it, or the web page it leads to.
    /// </summary>
    public class Link
    {
        /// <summary>
        /// How a link is installed: by running its install command, or on a web page.
        /// </summary>
        public enum InstallMethod
        {
            Command,
            URL,
        }

        public string ResID_Name { get; set; }

        public string ResID_Description { get; set; }

        public string ResID_HyperLinkDescription { get; set; }

        /// <summary>Picture file, relative to the application folder.</summary>
        public string Image { get; set; }

        public InstallMethod Install_Method { get; set; }

        public string MinSupportedVersion { get; set; }

        /// <summary>The status checker, found like the other setup tools (e.g. SyneLin.PluginReg.exe).</summary>
        public string CheckStatusCommand { get; set; }

        public string CheckStatusCommandArgs { get; set; }

        public string InstallCommand { get; set; }

        public string InstallCommandArgs { get; set; }

        public string URL { get; set; }
    }
}
