/*
 * Checks how the connection tree chooses a status from a calculation state and six flags, and the
 * helpers that match connections with the members they join. The theory's rows are ordered so that
 * each shows one rule taking precedence over the ones after it. The second test builds a small
 * sub-structure by hand: one beam with two connections sorted on it, of which only one lists the
 * beam.
 */
using CI.Common.CheckMember;
using CI.StructModel.Structure;
using PrideZa.CoreData;
using PrideZa.Store.States;
using Xunit;

namespace Backend.Tests;

/// <summary>Part 042: the status a connection shows in the tree, by the resolver's order of rules.</summary>
public class Part042StoreTests
{
    /// <summary>
    /// Arguments follow the method's order: calculation, validInGroup, operations, load,
    /// changesInSM, passes, aggregation. The first two rows show a queued or running calculation is
    /// reported even for a connection invalid in its group.
    /// </summary>
    [Theory]
    [InlineData(CalculationStatus.Enqueued, false, false, false, false, false, false, ConnectionTreeStatus.Enqueued)]
    [InlineData(CalculationStatus.Calculating, false, true, true, false, true, false, ConnectionTreeStatus.Calculating)]
    [InlineData(CalculationStatus.None, false, true, true, false, true, false, ConnectionTreeStatus.InvalidInGroup)]
    // Operations without load: NoLoad with load aggregation on, NotDesigned with it off.
    [InlineData(CalculationStatus.None, true, true, false, false, false, true, ConnectionTreeStatus.NoLoad)]
    [InlineData(CalculationStatus.None, true, true, false, false, false, false, ConnectionTreeStatus.NotDesigned)]
    // Changes in the structural model outweigh results.
    [InlineData(CalculationStatus.Calculated, true, true, true, true, true, false, ConnectionTreeStatus.Designed)]
    [InlineData(CalculationStatus.Calculated, true, true, true, false, false, false, ConnectionTreeStatus.Failed)]
    [InlineData(CalculationStatus.Calculated, true, true, true, false, true, false, ConnectionTreeStatus.Passed)]
    public void Tree_status_follows_the_priority_of_its_rules(CalculationStatus calculation, bool validInGroup, bool operations, bool load, bool changesInSM, bool passes, bool aggregation, ConnectionTreeStatus expected)
    {
        // hasResults is true in every row, so results never decide the status here.
        Assert.Equal(expected, ConnectionTreeStatusResolver.Evaluate(calculation, validInGroup, operations, load, changesInSM, passes, aggregation, hasResults: true));
    }

    [Fact]
    public void Connections_without_members_and_members_a_connection_does_not_list_are_found()
    {
        // The same beam serves as the connected member and as the analysed member, so the helpers
        // can match the two by it.
        var beam = new DesignMember { Id = 1 };
        var joined = new ConnectionPointItem { Id = 10 };
        // Only "joined" lists the beam; "empty" lists no members.
        joined.ConnectedMembers.Add(new ConnectedMember(beam));
        var empty = new ConnectionPointItem { Id = 11 };
        var inSub = new DesignMemberInSubStructure(beam);
        // Both connections are sorted on the beam in the sub-structure, although only one of them
        // names it back.
        inSub.SortedConnections.Add(joined);
        inSub.SortedConnections.Add(empty);
        var geometry = new SubStructureGeometry();
        geometry.RealMembers.Add(inSub);
        var sub = new SubStructureItem { Geometry = geometry };

        // "empty" is the only connection with no members.
        Assert.Equal(new[] { empty }, ConnectionsStateHelper.GetConnectionsWithoutMembers(new[] { joined, empty }));
        // The beam is analysed at "empty" but "empty" does not list it, which gives the single
        // pair (empty, beam).
        Assert.Equal(new[] { ((IConnectionPoint)empty, (IDesignMember)beam) }, ConnectionsStateHelper.GetAnalyzedMembersNotConnected(sub));
        // The beam is the one analysed member found at "joined".
        Assert.Single(ConnectionsStateHelper.GetAnalyzedMembersOn(new[] { sub }, joined));
    }
}
