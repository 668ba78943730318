// Stand-in for Scia Engineer's side of the plug-in's ISciaApi: each call writes the asked-for members of
// the open project into a new SAF workbook in the project's "saf" folder.
using ZalbeTia.SciaApi;

namespace SciaEngineer;

public sealed class SciaApiHost(SciaModel model, string projectFile) : ISciaApi
{
    private int _exports;

    public Task<(string SafFileName, List<Guid> Selection)> GetSelection(bool withSurroundings)
    {
        var selected = model.Members.Where(m => model.Selection.Contains(m.Name)).ToList();
        var written = withSurroundings
            ? model.Members.Where(m => selected.Contains(m) || m.Nodes.Intersect(selected.SelectMany(s => s.Nodes)).Any()).ToList()
            : selected;
        return Task.FromResult((Export(written), selected.Select(m => m.Id).ToList()));
    }

    /// <summary>The members with these ids, and the members meeting at the nodes with these ids.</summary>
    public Task<string> GetObjects(IEnumerable<Guid> safIds)
    {
        var ids = safIds.ToHashSet();
        var nodes = model.Nodes.Where(n => ids.Contains(n.Id)).Select(n => n.Name).ToHashSet();
        return Task.FromResult(Export(model.Members.Where(m => ids.Contains(m.Id) || m.Nodes.Any(nodes.Contains)).ToList()));
    }

    private string Export(List<SciaMember> members)
    {
        string folder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(projectFile)), "saf");
        Directory.CreateDirectory(folder);
        string path = Path.Combine(folder, $"export-{Interlocked.Increment(ref _exports)}.xlsx");
        SafExport.Write(model, members, path);
        Console.WriteLine($"exported {members.Count} members to {path}");
        return path;
    }
}
