namespace PrideZa.Connections.AppProfile;

/// <summary>
/// What the running connection application may do, derived from its profile (edition, previews,
/// integrations). Callers read the flags afresh on every use.
/// </summary>
public interface IConnectionAppCapabilities
{
	/// <summary>True when the entry edition's UI restrictions apply (templates, analysis type, members).</summary>
	bool AppliesEntryUiRestrictions { get; }

	/// <summary>The templates the entry edition may use.</summary>
	IReadOnlyCollection<Guid> EntryTemplateIds { get; }

	/// <summary>True when the report may draw its pictures with the new scene.</summary>
	bool IsNewReportSceneAvailable { get; }

	/// <summary>True when the anchor design integration (Elteza) is on.</summary>
	bool UsesEltezaIntegration { get; }
}
