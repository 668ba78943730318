namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Reading;

/// <summary>
/// Something found wrong about a connection.
/// </summary>
/// <param name="Reason">How it makes the connection not groupable.</param>
/// <param name="Message">What it is.</param>
/// <param name="MemberId">The member the problem is about, or null.</param>
internal sealed record Problem(NotGroupedReason Reason, string Message, int? MemberId = null);
