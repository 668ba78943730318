// Stands in for the connection export service (SyneLin.BimToConnections.Service.IConnectionExport) that the
// connection application serves on the workspace's pipe; the application isn't in the code base. It opens a
// small JSON steel project (models/portal.json: nodes with their supports, members from a begin node to an
// end node) and serves the calls 030's plug-in makes: the joints (nodes where two or more member ends meet,
// or where a member ends on a support), a connection project of chosen joints (JSON: each joint's node and
// its members with their direction away from it) and a CSV of those joints. It designs no plates, bolts or
// welds, so the CSV holds the joints' data and no checks of them.
using System.Globalization;
using System.Text;
using System.Text.Json;
using CI.SceneDrw2D;
using SyneLin.BimToConnections.Data;
using SyneLin.BimToConnections.Service;
using SyneLin.Common;
using SyneLin.WsLib;

sealed class ConnectionExportStandIn(string modelPath) : IConnectionExport
{
    private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web) { WriteIndented = true };
    private SteelProject project;

    public ConnectionExportData OpenData()
    {
        if (!File.Exists(modelPath))
        {
            return null;
        }

        project = JsonSerializer.Deserialize<SteelProject>(File.ReadAllText(modelPath), Json);
        return new ConnectionExportData();
    }

    public ConnectionDescriptonDictMessenger GetConnectionList()
    {
        var list = new ConnectionDescriptonDictMessenger();
        foreach (Joint joint in Joints())
        {
            list.Connections[joint.Node.Id] = new ConnectionDescriptionData
            {
                ConnectionName = joint.Name,
                Node = new ModelItemIdentifier(joint.Node.Id),
                NodeName = joint.Node.Name,
                ElementCount = joint.Members.Count,
                IsSupport = joint.Node.Support,
                DesignMembers = string.Join(", ", joint.Members.Select(m => m.Name)),
            };
        }

        return list;
    }

    public byte[] GetResultsTo_csv(List<int> nodes)
    {
        var csv = new StringBuilder("Connection;Node;X;Y;Z;Support;Members;Member count\n");
        foreach (Joint joint in Joints().Where(j => nodes.Contains(j.Node.Id)))
        {
            SteelNode n = joint.Node;
            csv.Append(string.Create(CultureInfo.InvariantCulture,
                $"{joint.Name};{n.Name};{n.X};{n.Y};{n.Z};{(n.Support ? "yes" : "no")};{string.Join(" ", joint.Members.Select(m => m.Name))};{joint.Members.Count}\n"));
        }

        return Encoding.UTF8.GetBytes(csv.ToString());
    }

    public Task<byte[]> GetConnectionProjectAsync(List<int> nodes)
    {
        var connections = Joints().Where(j => nodes.Contains(j.Node.Id)).Select(j => new
        {
            name = j.Name,
            node = j.Node,
            members = j.Members.Select(m => new
            {
                name = m.Name,
                crossSection = m.CrossSection,
                atJoint = m.Begin == j.Node.Id ? "begin" : "end",
                direction = Direction(j.Node, Node(m.Begin == j.Node.Id ? m.End : m.Begin)),
            }),
        });
        return Task.FromResult(JsonSerializer.SerializeToUtf8Bytes(new { project = project.Name, connections }, Json));
    }

    public InsignedLongParam GetTopologyCode(IntParam nodeId)
        => throw new NotSupportedException("The stand-in serves no topology codes.");

    public Scene2D MemberScene2D()
        => throw new NotSupportedException("The stand-in serves no member scene.");

    public List<ModelItemIdentifier> FilterItemsApplicable(List<ModelItemIdentifier> items)
        => throw new NotSupportedException("The stand-in filters no items.");

    /// <summary>The project's joints in node order, numbered CON1, CON2...</summary>
    private IEnumerable<Joint> Joints()
    {
        int number = 0;
        foreach (SteelNode node in project.Nodes)
        {
            List<SteelMember> members = project.Members.Where(m => m.Begin == node.Id || m.End == node.Id).ToList();
            if (members.Count >= 2 || (members.Count == 1 && node.Support))
            {
                yield return new Joint($"CON{++number}", node, members);
            }
        }
    }

    private SteelNode Node(int id) => project.Nodes.Single(n => n.Id == id);

    /// <summary>The unit vector from <paramref name="from"/> towards <paramref name="to"/>.</summary>
    private static double[] Direction(SteelNode from, SteelNode to)
    {
        double dx = to.X - from.X, dy = to.Y - from.Y, dz = to.Z - from.Z;
        double length = Math.Sqrt(dx * dx + dy * dy + dz * dz);
        return [Math.Round(dx / length, 6), Math.Round(dy / length, 6), Math.Round(dz / length, 6)];
    }

    private sealed record Joint(string Name, SteelNode Node, List<SteelMember> Members);

    private sealed class SteelProject
    {
        public string Name { get; set; }

        public List<SteelNode> Nodes { get; set; } = new();

        public List<SteelMember> Members { get; set; } = new();
    }

    private sealed class SteelNode
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public bool Support { get; set; }
    }

    private sealed class SteelMember
    {
        public string Name { get; set; }

        public string CrossSection { get; set; }

        public int Begin { get; set; }

        public int End { get; set; }
    }
}
