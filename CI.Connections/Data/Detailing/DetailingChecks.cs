using System;
using System.Collections.Generic;
using SyneLin.Connections.Model;

namespace CI.Connections.Data.Detailing
{
	/// <summary>
	/// The detailing rules an item does not meet. The checks append each rule that fails, so an
	/// item whose list stays empty meets them all.
	/// </summary>
	public abstract class DetailingChecks
	{
		private readonly List<IDetailingCheck> results = new List<IDetailingCheck>();

		/// <summary>The rules that are not met, in the order they were found.</summary>
		public IList<IDetailingCheck> Results => results;

		public void AppendDetailingCheck(IDetailingCheck detailingCheck)
		{
			ArgumentNullException.ThrowIfNull(detailingCheck);
			results.Add(detailingCheck);
		}

		/// <summary>True when the item meets every rule.</summary>
		public bool AreAllDetailingChecksSatisfying()
		{
			return results.Count == 0;
		}

		/// <summary>True when the report has no unmet rule to tell of.</summary>
		public bool IsDetailingStatusForReportOK()
		{
			return results.Count == 0;
		}
	}

	/// <summary>The detailing rules a connector does not meet.</summary>
	public abstract class ConnectorDetailingChecks : DetailingChecks
	{
		protected ConnectorDetailingChecks(IConnector connector)
		{
			Connector = connector ?? throw new ArgumentNullException(nameof(connector));
		}

		public IConnector Connector { get; }
	}

	/// <summary>The detailing rules (distances, spacings) a bolt does not meet.</summary>
	public class DetailingChecksBolt : ConnectorDetailingChecks
	{
		public DetailingChecksBolt(IConnector connector)
			: base(connector)
		{
		}
	}

	/// <summary>The detailing rules an anchor does not meet.</summary>
	public class DetailingChecksAnchor : ConnectorDetailingChecks
	{
		public DetailingChecksAnchor(IConnector connector)
			: base(connector)
		{
		}
	}

	/// <summary>The detailing rules a pin does not meet.</summary>
	public class DetailingChecksPin : ConnectorDetailingChecks
	{
		public DetailingChecksPin(IConnector connector)
			: base(connector)
		{
		}
	}

	/// <summary>The detailing rules a weld does not meet.</summary>
	public class DetailingChecksWeld : DetailingChecks
	{
	}
}
