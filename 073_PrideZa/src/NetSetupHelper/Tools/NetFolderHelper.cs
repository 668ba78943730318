/*
 * Locates a file by probing a fixed list of candidate paths and returns the full path of the first
 * one that exists, not its folder. It first checks rootFolder and its net48, net8.0-windows and
 * net10.0-windows subfolders. It then checks the same places under rootFolder's parent, plus
 * net10.0 and a plugin subfolder of net48. If nothing matches it throws FileNotFoundException. The
 * logger may be null.
 */
using PrideZa.Diagnostics;
using System.IO;

namespace PrideZa.NetSetupHelper.Tools
{
    /// <summary>
    /// Contains methods for resolving net folder.
    /// </summary>
    public static class NetFolderHelper
    {
        /// <summary>
        /// Finds a file in rootFolder, in its framework subfolders, or in those of its parent folder.
        /// </summary>
        public static string FindNetFolder(string rootFolder, string file, IIdeaLogger ideaLogger)
        {
            ideaLogger?.LogDebug($"FindNetFolder : rootFolder : '{rootFolder}' file : '{file}'");

            string netFolder = Path.Combine(rootFolder, file);
            if (File.Exists(netFolder))
            {
                ideaLogger?.LogDebug("FindNetFolder : found in '" + netFolder + "'");
                return netFolder;
            }
            
            // Order matters: the first existing candidate wins, so a copy in net48 shadows one in
            // a later framework folder.
            netFolder = Path.Combine(rootFolder, "net48", file);
            if (File.Exists(netFolder))
            {
                ideaLogger?.LogDebug("FindNetFolder : found in '" + netFolder + "'");
                return netFolder;
            }

            netFolder = Path.Combine(rootFolder, "net8.0-windows", file);
            if (File.Exists(netFolder))
            {
                ideaLogger?.LogDebug("FindNetFolder : found in '" + netFolder + "'");
                return netFolder;
            }
            
            netFolder = Path.Combine(rootFolder, "net10.0-windows", file);
            if (File.Exists(netFolder))
            {
                ideaLogger?.LogDebug("FindNetFolder : found in '" + netFolder + "'");
                return netFolder;
            }

            // For rootFolder C:\App\bin and file A.dll, the parent probes start at C:\App\A.dll
            // and then go through C:\App\net48\A.dll and the other subfolders in order. When
            // rootFolder is a drive root, Parent is null and this whole block is skipped.
            var parent = new DirectoryInfo(rootFolder);
            if (parent != null && parent.Parent != null && parent.Parent.FullName != null)
            {
                var pathToFind = parent.Parent.FullName;
                netFolder = Path.Combine(pathToFind, file);
                if (File.Exists(netFolder))
                {
                    ideaLogger?.LogDebug("FindNetFolder : found in '" + netFolder + "'");
                    return netFolder;
                }

                netFolder = Path.Combine(pathToFind, "net48", file);
                if (File.Exists(netFolder))
                {
                    ideaLogger?.LogDebug("FindNetFolder : found in '" + netFolder + "'");
                    return netFolder;
                }

                netFolder = Path.Combine(pathToFind, "net8.0-windows", file);
                if (File.Exists(netFolder))
                {
                    ideaLogger?.LogDebug("FindNetFolder : found in '" + netFolder + "'");
                    return netFolder;
                }

                netFolder = Path.Combine(pathToFind, "net10.0-windows", file);
                if (File.Exists(netFolder))
                {
                    ideaLogger?.LogDebug("FindNetFolder : found in '" + netFolder + "'");
                    return netFolder;
                }
                
                // net10.0, without -windows, and the plugin subfolder below are probed only under
                // the parent, never under rootFolder.
                netFolder = Path.Combine(pathToFind, "net10.0", file);
                if (File.Exists(netFolder))
                {
                    ideaLogger?.LogDebug("FindNetFolder : found in '" + netFolder + "'");
                    return netFolder;
                }

                netFolder = Path.Combine(pathToFind, "net48", "TeklaPlugin", file);
                if (File.Exists(netFolder))
                {
                    ideaLogger?.LogDebug("FindNetFolder : found in '" + netFolder + "'");
                    return netFolder;
                }
            }
    
            ideaLogger?.LogDebug($"FindNetFolder : WARNING NOT FOUND rootFolder  : '{rootFolder}' file : '{file}'");
            // The message names only rootFolder joined with file, although every path above was
            // tried.
            throw new FileNotFoundException("FindNetFolder : file not found " + Path.Combine(rootFolder, file) + " ");
        }
    }
}
