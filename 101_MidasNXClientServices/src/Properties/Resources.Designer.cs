using System.Globalization;
using System.Resources;

namespace MidasNX.Client.Properties
{
    /// <summary>Strings of Resources.resx.</summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ??= new ResourceManager("MidasNX.Client.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        /// <summary>Shown when the API answers 404: no running, connected MIDAS NX for this key.</summary>
        internal static string MidasNX_ConnectionNotFound => ResourceManager.GetString("MidasNX_ConnectionNotFound", Culture);

        /// <summary>Any other failure status: {0} the status code, {1} its reason phrase.</summary>
        internal static string MidasNX_RequestFailed => ResourceManager.GetString("MidasNX_RequestFailed", Culture);
    }
}
