/*
 * Reads the model's joints, sets aside those with recorded problems or without members as not
 * grouped, and reduces the rest to member features for the grouper. The grouper's results refer to
 * positions in the readable list, so they are mapped back to connection ids, with each group's ids
 * sorted ascending and the groups sorted by reference id. The public overload checks the model and
 * fixes a strict configuration before delegating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SyneLin.OpenModel;
using PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;
using PrideZa.ModelCoordinator.ConnectionSimilarity.Reading;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity;

/// <summary>
/// The entry points of the group-similar-joints algorithm.
/// </summary>
public static class SimilarConnections
{
    /// <summary>
    /// Arranges the connections of the given model into groups of connections of the same geometry.
    /// </summary>
    /// <param name="model">The model. Not modified.</param>
    /// <param name="cancellationToken">Cancels the operation.</param>
    /// <exception cref="ArgumentNullException"><paramref name="model"/> is null.</exception>
    /// <exception cref="System.OperationCanceledException"><paramref name="cancellationToken"/> was cancelled.</exception>
    public static ConnectionGrouping Group(
        OpenModel model,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(model);

        Config configuration = Config.Strict(false, true);
        return Group(model, configuration, cancellationToken);
    }

    internal static ConnectionGrouping Group(
        OpenModel model,
        Config configuration,
        CancellationToken cancellationToken)
    {
        List<JointReading> reading = IomReader.Read(model);
        List<NotGroupedConnectionPoint> notGrouped = [];
        List<JointReading> readable = [];

        foreach (JointReading joint in reading)
        {
            // A joint with problems is reported for them even if it also has no members.
            if (joint.Problems.Count > 0)
            {
                // Only the first problem's reason is kept; messages are joined by spaces with
                // duplicates dropped, so two identical messages appear once.
                notGrouped.Add(new NotGroupedConnectionPoint(
                    joint.Id,
                    joint.Problems[0].Reason,
                    string.Join(" ", joint.Problems.Select(p => p.Message).Distinct())));
            }
            else if (joint.Members.Count == 0)
            {
                notGrouped.Add(new NotGroupedConnectionPoint(
                    joint.Id,
                    NotGroupedReason.NoMembers,
                    $"Connection {joint.Name} has no members."));
            }
            else
            {
                readable.Add(joint);
            }
        }

        // One entry per readable joint, in the same order, so an index into features is also an
        // index into readable.
        List<Features> features = readable
            .Select(j => Features.Of(j.Members))
            .ToList();

        // With no readable joints the grouper is not run and the groups are empty.
        List<Group> raw = features.Count == 0
            ? []
            : Grouper.Run(features, configuration, cancellationToken);

        // For example, a group index of 0 becomes the id of the first readable joint.
        List<ConnectionPointGroup> groups = raw.Select(g => new ConnectionPointGroup(
                readable[g.Reference].Id,
                g.Members.Select(i => readable[i].Id).OrderBy(id => id).ToList()))
            .OrderBy(g => g.ReferenceId)
            .ToList();

        return new ConnectionGrouping(groups, notGrouped);
    }
}
