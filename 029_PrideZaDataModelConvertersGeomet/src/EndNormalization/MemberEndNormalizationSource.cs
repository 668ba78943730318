using PrideZa.DataModel.Geometric.Entities;

namespace PrideZa.DataModel.Converters.Geometric.EndNormalization;

/// <summary>
/// Carries the normalized ends of the source members to the geometric conversion of the same model.
/// </summary>
public sealed class MemberEndNormalizationSource
{
	/// <summary>
	/// A null value means disabled. Setting an empty dictionary still enables, so Stored then
	/// returns records.
	/// </summary>
	private IReadOnlyDictionary<Guid, MemberEndNormalizer.NormalizedEnds>? _ends;

	/// <summary>
	/// Whether normalized ends have been set.
	/// </summary>
	public bool IsEnabled => _ends is not null;

	/// <summary>
	/// Sets the normalized ends for the model being converted.
	/// </summary>
	public void Set(IReadOnlyDictionary<Guid, MemberEndNormalizer.NormalizedEnds> ends) => _ends = ends;

	/// <summary>
	/// After clearing, For returns the default and Stored returns null.
	/// </summary>
	public void Clear() => _ends = null;

	/// <summary>
	/// The normalized ends of the source member with this id, or the default when there are none.
	/// </summary>
	public MemberEndNormalizer.NormalizedEnds For(Guid physicalMemberId)
	{
		// A disabled source and an unknown id both give the default, and callers cannot tell them
		// apart.
		return _ends is not null && _ends.TryGetValue(physicalMemberId, out MemberEndNormalizer.NormalizedEnds ends)
			? ends
			: default;
	}

	/// <summary>
	/// The record stored for <paramref name="note"/>, or <c>null</c> when no normalized ends have been set.
	/// </summary>
	public MemberEndNormalization? Stored(MemberEndNormalizer.EndNote note)
	{
		return IsEnabled ? MemberEndNormalizer.ToStored(note) : null;
	}
}
