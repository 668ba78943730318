// Stand-in for Scia Engineer's SAF export: writes members of the open project, with what they stand on,
// into a SAF workbook (.xlsx), and their internal forces, worked out for each member as a simply
// supported span under its uniform load.
using ClosedXML.Excel;

namespace SciaEngineer;

public static class SafExport
{
    /// <summary>Sections along each member at which the internal forces are written.</summary>
    private const int Sections = 5;

    public static void Write(SciaModel model, IReadOnlyCollection<SciaMember> members, string path)
    {
        var nodes = members.SelectMany(m => m.Nodes).Distinct().Select(model.Node).ToList();
        var sections = members.Select(m => m.CrossSection).Distinct()
            .Select(name => model.CrossSections.Single(c => c.Name == name)).ToList();
        var materials = sections.Select(c => c.Material).Distinct()
            .Select(name => model.Materials.Single(m => m.Name == name)).ToList();

        using var book = new XLWorkbook();
        Sheet(book, "StructuralMaterial", ["Name", "Type"], materials.Select(m => new object[] { m.Name, m.Type }));
        Sheet(book, "StructuralCrossSection", ["Name", "Material", "Profile"],
            sections.Select(c => new object[] { c.Name, c.Material, c.Profile }));
        Sheet(book, "StructuralPointConnection", ["Name", "Coordinate X [m]", "Coordinate Y [m]", "Coordinate Z [m]", "Id"],
            nodes.Select(n => new object[] { n.Name, n.X, n.Y, n.Z, n.Id.ToString() }));
        Sheet(book, "StructuralCurveMember", ["Name", "Type", "Cross section", "Nodes", "Id"],
            members.Select(m => new object[] { m.Name, m.Type, m.CrossSection, string.Join(";", m.Nodes), m.Id.ToString() }));
        Sheet(book, "StructuralLoadGroup", ["Name", "Load group type"], model.LoadGroups.Select(g => new object[] { g.Name, g.Type }));
        Sheet(book, "StructuralLoadCase", ["Name", "Description", "Action type", "Load group"],
            model.LoadCases.Select(c => new object[] { c.Name, c.Description, c.ActionType, c.LoadGroup }));
        Sheet(book, "ResultInternalForce1D", ["Member", "Load case", "dx [m]", "N [kN]", "Vy [kN]", "Vz [kN]", "Mx [kNm]", "My [kNm]", "Mz [kNm]"],
            members.SelectMany(m => Forces(model, m)));
        book.SaveAs(path);
    }

    /// <summary>N constant, Vz = q (L/2 - x) and My = q x (L - x) / 2 at evenly spaced sections.</summary>
    private static IEnumerable<object[]> Forces(SciaModel model, SciaMember member)
    {
        double length = model.Length(member);
        foreach (var load in model.Loads.Where(l => l.Member == member.Name))
        {
            for (int i = 0; i < Sections; i++)
            {
                double x = length * i / (Sections - 1);
                yield return [member.Name, load.LoadCase, x, load.N, 0.0, load.Q * (length / 2 - x), 0.0, load.Q * x * (length - x) / 2, 0.0];
            }
        }
    }

    private static void Sheet(XLWorkbook book, string name, string[] headers, IEnumerable<object[]> rows)
    {
        var sheet = book.Worksheets.Add(name);
        for (int c = 0; c < headers.Length; c++)
        {
            sheet.Cell(1, c + 1).Value = headers[c];
        }

        int r = 2;
        foreach (object[] row in rows)
        {
            for (int c = 0; c < row.Length; c++)
            {
                sheet.Cell(r, c + 1).Value = row[c] switch
                {
                    double d => d,
                    null => Blank.Value,
                    var other => other.ToString(),
                };
            }

            r++;
        }
    }
}
