using System.Runtime.CompilerServices;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// The labels of one scene, filled by dense slot numbers.
/// A label slot that holds no label shows no text.
/// </summary>
public sealed class SceneLabels
{
	/// <summary>
	/// The label arrays are grown together in Apply, so a slot index always has an entry in every
	/// array.
	/// </summary>
	private Label? [] _labels = [];
	private long [] _addedAt = [];
	/// <summary>
	/// One bit per slot, 64 slots to a word: slot 70 is bit 6 of word 1.
	/// </summary>
	private ulong [] _visible = [];

	/// <summary>
	/// The number of allocated slots.
	/// <para>
	/// A slot that exists but holds no label is still allowed.
	/// A slot index at or above <code>Count</code> reads as no label.
	/// A negative slot index reads as no label.
	/// </para>
	/// </summary>
	public int Count
	{
		get;
		private set;
	}

	/// <summary>A label at a slot. Null is a slot that currently holds no label.</summary>
	/// <param name="slot">The slot index.</param>
	/// <returns>This label.</returns>
	public Label? this[int slot] => (uint)slot < (uint)Count
		? _labels[slot]
		: null;

	/// <summary>All slots, including a slot that holds no label.</summary>
	internal ReadOnlySpan<Label?> All => _labels.AsSpan(0, Count);

	/// <summary>The slots a label is shown at, taken from a bit grid maintained by this class.</summary>
	internal VisibleSlots Visible => new(_visible.AsSpan(0, (Count + 63) >> 6));

	/// <summary>How many times this instance has applied a set of changes.</summary>
	internal long Applied
	{
		get;
		private set;
	}

	/// <summary>The <see cref="Applied" /> value at which a slot got its first label.</summary>
	internal long AddedAt(int slot) => _addedAt[slot];

	/// <summary>
	/// Applies slot changes.
	/// The changes are grouped before this method is called, not inside it.
	/// </summary>
	/// <param name="changes">Changes that share one frame number and do not hold the same slot twice.</param>
	/// <returns>The categories that have any visible label at any changed slot, before or after the change.</returns>
	public CategoryMask Apply( IReadOnlyList<LabelChange> changes )
	{
		// This is incremented before any slot is stamped, so the first Apply stamps 1.
		Applied++;

		ulong categories = 0;

		foreach ( var change in changes )
		{
			// Capacity is at least 16, at least double, and always covers the slot. From 16 slots,
			// slot 20 gives 32 and slot 100 gives 101, with (101 + 63) >> 6 = 2 bit words.
			if ( change.Slot >= _labels.Length )
			{
				var capacity = Math.Max( 16, Math.Max( change.Slot + 1, _labels.Length * 2 ) );

				Array.Resize( ref _labels, capacity );
				Array.Resize( ref _addedAt, capacity );
				Array.Resize( ref _visible, (capacity + 63) >> 6 );
			}

			var before = _labels[change.Slot];

			// Both the old and the new label count, so hiding or removing a label still reports
			// the categories it was shown in.
			categories |= CategoriesShown( before ) | CategoriesShown( change.Label );

			// The stamp is set only when an empty slot gets a label. Replacing a label keeps the
			// earlier stamp.
			if ( before == null && change.Label != null )
			{
				_addedAt[change.Slot] = Applied;
			}

			_labels[change.Slot] = change.Label;

			// A ulong shift uses only the low 6 bits of the count, so this is the bit within the
			// word.
			var bit = 1UL << change.Slot;

			_visible[change.Slot >> 6] = change.Label is { Visible: true }
				? _visible[change.Slot >> 6] | bit
				: _visible[change.Slot >> 6] & ~bit;

			// Count only grows. Clearing the top slots leaves them allocated and reading as null.
			Count = Math.Max( Count, change.Slot + 1 );
		}

		return new CategoryMask( categories );
	}

	/// <summary>The categories a label is shown at. Null and a hidden label show at none.</summary>
	private static ulong CategoriesShown( Label? label ) => label is { Visible: true } ? label.Value.Categories.Bits : 0;

	/// <summary>
	/// The slots whose labels are shown, without the labels themselves.
	/// Scanning this costs one bit per allocated slot, where scanning the label array read every label.
	/// </summary>
	internal ref struct VisibleSlots
	{
		private readonly ReadOnlySpan<ulong> _words;
		private int _word;
		private ulong _bits;

		public VisibleSlots( ReadOnlySpan<ulong> words )
		{
			_words = words;
			// Starting at -1 makes the first MoveNext load word 0.
			_word = -1;
		}

		/// <summary>
		/// foreach enumerates a copy, so this instance keeps its position.
		/// </summary>
		public readonly VisibleSlots GetEnumerator() => this;

		/// <summary>The slot a successful <see cref="MoveNext" /> stopped at.</summary>
		public int Current
		{
			readonly get;
			private set;
		}

		public bool MoveNext()
		{
			while (_bits == 0)
			{
				if ( ++_word >= _words.Length )
				{
					return false;
				}

				_bits = _words[_word];
			}

			// This is the word index times 64 plus the lowest set bit. Word 1 holding 0b1010 gives
			// slots 65, then 67.
			Current = (_word << 6) + System.Numerics.BitOperations.TrailingZeroCount( _bits );
			// Clearing the lowest set bit moves the next call to the following slot.
			_bits &= _bits - 1;

			return true;
		}
	}
}
