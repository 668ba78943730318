/*
 * Defines the conversion data model: a key naming what is converted, targets with format and
 * version, stored and new entries that hold a primary target plus alternatives, and an exception
 * that carries a failure category.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace PrideZa.ConversionLibrary;

public sealed class ConversionLibraryException : Exception
{
	public ConversionLibraryException(ConversionLibraryFailure failure, string message, Exception? innerException = null)
		: base(message, innerException)
	{
		Failure = failure;
	}


	/// <summary>
	/// Lets callers branch on the failure category instead of the message text.
	/// </summary>
	public ConversionLibraryFailure Failure { get; }
}


public sealed record ConversionKey(ConversionKind Kind, string? DesignCode, string SourceName, string? SourceApplication);


public sealed record ConversionTarget(string Format, int FormatVersion, string DisplayName, string Payload);


public sealed record TargetFormat(string Format, int MaxVersion);


public static class ConversionTargets
{
	/// <summary>
	/// Yields the primary Target first, then the Alternatives in their order; a target A with
	/// alternatives [B, C] gives A, B, C.
	/// </summary>
	public static IEnumerable<ConversionTarget> Targets(this IConversionTargets targets) => targets.Alternatives.Prepend(targets.Target);
}


public sealed record ConversionEntry(
	string Id,
	ConversionKey Key,
	ConversionLayer Layer,
	ConversionTarget Target,
	DateTimeOffset Created,
	DateTimeOffset LastUsed,
	string? OriginProject
) : IConversionTargets
{
	/// <summary>
	/// Empty by default, so Targets yields only Target when no alternatives are given.
	/// </summary>
	public IReadOnlyList<ConversionTarget> Alternatives { get; init; } = [];
}


/// <summary>
/// Data for adding a new entry
/// </summary>
public sealed record NewConversionEntry(
	ConversionKey Key,
	ConversionTarget Target,
	string? OriginProject
) : IConversionTargets
{
	public IReadOnlyList<ConversionTarget> Alternatives { get; init; } = [];
}


public sealed record ConversionCandidates(
	ConversionKey Requested,
	IReadOnlyList<ConversionEntry> Candidates);
