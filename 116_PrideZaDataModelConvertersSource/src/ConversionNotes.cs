namespace PrideZa.DataModel.Converters.Source;

using System.Collections.Generic;

/// <summary>
/// A single finding produced during a DataModel-to-OpenModel conversion: something that was replaced or
/// otherwise changed in a way the user should be told about.
/// </summary>
/// <param name="Kind">The category of the note.</param>
/// <param name="Item">The affected item, by name when one was set on it, otherwise its id.</param>
/// <param name="UsedInstead">What was used instead, if anything (otherwise null).</param>
public sealed record ConversionNote(ConversionNoteKind Kind, string Item, string? UsedInstead = null)
{
    /// <summary>
    /// The item's name when set, else its id (as a string).
    /// </summary>
    internal static string ItemOf(string name, int id)
        => string.IsNullOrWhiteSpace(name) ? id.ToString(System.Globalization.CultureInfo.InvariantCulture) : name;
}

/// <summary>
/// Collects the conversion notes and skipped welds reported during a conversion.
/// </summary>
public sealed class ConversionNotes
{
    /// <summary>
    /// The distinct notes reported so far.
    /// </summary>
    public IReadOnlyList<ConversionNote> Items => _items;
    /// <summary>
    /// The distinct skipped welds reported so far.
    /// </summary>
    public IReadOnlyList<SkippedSourceWeld> SkippedWelds => _skippedWelds;

    private readonly List<ConversionNote> _items = [];

    private readonly List<SkippedSourceWeld> _skippedWelds = [];

    /// <summary>
    /// Adds the note unless an equal one was already added.
    /// </summary>
    public void Add(ConversionNote note)
    {
        if (!_items.Contains(note))
        {
            _items.Add(note);
        }
    }

    public void AddSkippedWeld(SkippedSourceWeld weld)
    {
        if (!_skippedWelds.Contains(weld))
        {
            _skippedWelds.Add(weld);
        }
    }
}

public static class ConversionNotesContextExtensions
{
    public static void AddConversionNote(this IConverterContext<SyneLin.OpenModel.OpenElementId, PrideZa.DataModel.Entity> ctx, ConversionNote note)
        => ((ctx.GetConversionNotes() as ConversionNotes))?.Add(note);

    public static void AddSkippedWeld(this IConverterContext<SyneLin.OpenModel.OpenElementId, PrideZa.DataModel.Entity> ctx, SkippedSourceWeld weld)
        => (ctx.GetConversionNotes() as ConversionNotes)?.AddSkippedWeld(weld);
}
