using System.IO.Abstractions;
using PrideZa.Diagnostics;

namespace PrideZa.Connections.PresentationLogic.Services.ReportScene.Compare;

/// <summary>
/// Fans the project paths of one comparison command out into a folder of its own, one sub-folder per project.
/// </summary>
/// <remarks>
/// Holds the fan-out apart from the rendering - <see cref="RunAsync"/> takes the per-project rendering as a callback, so the bookkeeping is
/// tested without a scene renderer.
/// </remarks>
public sealed class SceneCompareBatch
{
    /// <summary>The diagnostics logger of the comparison.</summary>
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.report.scenecompare");

    private const string ProjectFilePattern = "*.ideaCon";

    private readonly IFileSystem fileSystem;

    public SceneCompareBatch(IFileSystem fileSystem, string runFolder)
    {
        this.fileSystem = fileSystem;
        RunFolder = runFolder;
    }

    /// <summary>The folder the sub-folders are made in.</summary>
    public string RunFolder { get; }

    /// <summary>
    /// Renders every project in its own sub-folder, through the given callback.
    /// </summary>
    /// <param name="paths">The command's parameters, each a project file or a folder of them.</param>
    /// <param name="compareProject">Renders one project into the given output.</param>
    public async Task<bool> RunAsync(IReadOnlyList<string> paths, Func<string, ISceneCompareOutput, Task> compareProject)
    {
        // An empty parameter list counts as a failed batch rather than a trivially successful one.
        if (paths.Count == 0)
        {
            ideaLogger.LogError("No project to compare was given");
            return false;
        }

        var allCompared = true;
        var projectCount = 0;
        foreach (var path in paths)
        {
            IReadOnlyList<string> projects;
            try
            {
                projects = GetProjects(path);
            }
            catch (Exception e)
            {
                // A path that cannot be listed marks the batch as failed, but the remaining paths
                // still run.
                ideaLogger.LogError("Listing the projects to compare in {Folder} failed", e, path);
                allCompared = false;
                continue;
            }

            // An empty folder marks the batch as failed. The loop below then runs zero times.
            if (projects.Count == 0)
            {
                ideaLogger.LogError("Folder {Folder} holds no project file to compare", path);
                allCompared = false;
            }

            foreach (var project in projects)
            {
                // GetProjects returns any non-folder path unchecked, so a mistyped folder or file
                // name is reported here.
                if (!fileSystem.File.Exists(project))
                {
                    ideaLogger.LogError("Project {Project} to compare does not exist", project);
                    allCompared = false;
                    continue;
                }

                // The prefix keeps the sub-folders, in the projects' own order, together - a batch of fifty folders sorts by the project's name alone
                // otherwise.
                var folder = fileSystem.Path.Combine(RunFolder, $"{++projectCount:00}_{fileSystem.Path.GetFileNameWithoutExtension(project)}");
                // Example: the third existing project, C:\p\Beam.ideaCon, goes to
                // RunFolder\03_Beam. Missing projects do not take a number. From the hundredth
                // project on, the prefix has three digits.
                try
                {
                    ideaLogger.LogInformation("Comparing project {Project} into {Folder}", project, folder);
                    // The output is created inside the try, so a failure in its constructor also
                    // counts as that project failing.
                    var output = new SceneCompareOutput(fileSystem, folder, project);
                    await compareProject(project, output);
                    // A callback that returns normally but writes no picture is still counted as a
                    // failed project.
                    if (!output.WroteAnything)
                    {
                        ideaLogger.LogError("Comparing project {Project} wrote no picture", project);
                        allCompared = false;
                    }
                }
                catch (Exception e)
                {
                    // One project's exception is logged and the batch moves on to the next
                    // project.
                    ideaLogger.LogError("Comparing project {Project} failed", e, project);
                    allCompared = false;
                }
            }
        }

        return allCompared;
    }

    /// <summary>
    /// The projects one command parameter names - the file itself, or the project files one level down a folder.
    /// </summary>
    /// <remarks>
    /// The order is by path alone, so one batch always runs the same projects in the same order.
    /// </remarks>
    private IReadOnlyList<string> GetProjects(string path)
    {
        // A non-folder path becomes a single project as it is, without any check on its extension
        // or whether it exists.
        if (!fileSystem.Directory.Exists(path))
        {
            return new[] { path };
        }

        // Only the top level of the folder is searched. Ordinal case-insensitive sorting keeps the
        // order independent of both culture and the file system's listing order.
        return fileSystem.Directory.GetFiles(path, ProjectFilePattern, SearchOption.TopDirectoryOnly)
            .OrderBy(file => file, StringComparer.OrdinalIgnoreCase)
            .ToList();
    }
}
