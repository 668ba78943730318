using System;
using System.Collections.Generic;

namespace PrideZa.Plugin
{
	/// <summary>The kind of an item an export left out.</summary>
	public enum SkippedItemKind
	{
		Member = 1,
	}

	/// <summary>Why an export left an item out.</summary>
	public enum SkipReason
	{
		Unrecognized = 0,
		NodesAreCoincident = 1,
	}

	/// <summary>An item an export left out, so the user can be told which and why.</summary>
	public class SkippedItem
	{
		/// <param name="sourceId">The item's id in the host application.</param>
		/// <param name="iomId">The item's id in the exported model, 0 when it has none.</param>
		/// <param name="args">What the message about it names, such as the coincident nodes.</param>
		public SkippedItem(SkippedItemKind kind, string sourceId, int iomId, string name, SkipReason reason, IReadOnlyList<string> args = null)
		{
			Kind = kind;
			SourceId = sourceId;
			IomId = iomId;
			Name = name;
			Reason = reason;
			Args = args ?? new string[0];
		}

		public SkippedItemKind Kind { get; }

		public string SourceId { get; }

		public int IomId { get; }

		public string Name { get; }

		public SkipReason Reason { get; }

		public IReadOnlyList<string> Args { get; }

		public override string ToString() => $"{Kind} '{Name}' ({SourceId}): {Reason}";

		/// <summary>
		/// Whether a failure to read one item may leave just that item out: not when the export is
		/// cancelled or refused, or the process runs out of memory.
		/// </summary>
		public static bool MayLeaveOut(Exception exception) =>
			!(exception is OperationCanceledException || exception is OutOfMemoryException || exception is LinkFailureException);
	}
}
