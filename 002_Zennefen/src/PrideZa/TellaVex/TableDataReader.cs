using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Google.Protobuf;

namespace PrideZa.TellaVex;

/// <summary>
/// One cell of a results table, from an unparsed table_data_chunk.
/// </summary>
public readonly struct TableCell
{
    private enum Kind : byte
    {
        /// <summary>
        /// Empty must stay first. default(TableCell) has kind zero, and ReadRow clears cells to
        /// default to mark them empty.
        /// </summary>
        Empty, Text, Int, Double
    }

    private readonly Kind _kind;
    private readonly int _int;
    private readonly double _double;
    private readonly string? _text;

    private TableCell(Kind kind, int intValue, double doubleValue, string? text)
    {
        _kind = kind;
        _int = intValue;
        _double = doubleValue;
        _text = text;
    }

    /// <summary>
    /// A null text gives an empty cell, not a text cell.
    /// </summary>
    public static TableCell OfText(string text) => text != null ? new(Kind.Text, 0, 0, text) : default;

    public static TableCell OfInt(int value) => new(Kind.Int, value, 0, null);

    public static TableCell OfDouble(double value) => new(Kind.Double, 0, value, null);

    public bool IsEmpty => _kind == Kind.Empty;

    /// <summary>
    /// For an empty cell this is null.
    /// </summary>
    public string Text => _kind switch
    {
        Kind.Int => _int.ToString(CultureInfo.InvariantCulture),
        Kind.Double => _double.ToString(CultureInfo.InvariantCulture),
        _ => _text!
    };

    /// <summary>True only for a whole number.</summary>
    public bool TryGetInt(out int value)
    {
        if (_kind == Kind.Int) { value = _int; return true; }
        // A double is tried through its text: 3.0 reads as "3" and succeeds, while 3.5 fails.
        return int.TryParse(Text, out value);
    }

    /// <summary>
    /// True for a finite number, also one held as text.
    /// </summary>
    public bool TryGetFinite(out double value)
    {
        switch (_kind)
        {
            case Kind.Int:
                value = _int;
                return true;
            case Kind.Double:
                value = _double;
                return double.IsFinite(value);
            default:
                // An empty cell has null text and fails here. Texts such as "NaN" or "Infinity"
                // parse but are rejected as not finite.
                return double.TryParse(
                           _text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) &&
                       double.IsFinite(value);
        }
    }
}

/// <summary>
/// Shape of one complete table_data: its columns and its rows.
/// </summary>
public sealed record TableShape(IReadOnlyList<string> ColumnIds, int Columns, long Rows);

/// <summary>
/// Called once per row of the current table; the span is reused from row to row.
/// </summary>
public delegate void TableRowHandler(long index, ReadOnlySpan<TableCell> cells);

/// <summary>
/// Reads results table data straight from its protobuf wire bytes.
/// </summary>
public static class TableDataReader
{
    private const int VarintType = 0;
    private const int Fixed64Type = 1;
    private const int LengthType = 2;

    /// <param name="tableData">The table_data bytes.</param>
    /// <param name="cellsPerRow">The cells per row handed to <paramref name="onRow"/>; further cells are counted but not kept.</param>
    /// <param name="onRow">
    /// Called once per row, with the current row's cells.
    /// </param>
    /// <exception cref="InvalidDataException">
    /// The bytes are not a valid message, or a text is not UTF-8.
    /// </exception>
    public static TableShape Read(ReadOnlySpan<byte> tableData, int cellsPerRow, TableRowHandler onRow)
    {
        // This one array is handed to onRow for every row, so a handler must copy any cell it
        // keeps.
        var cells = new TableCell[cellsPerRow];
        var strings = new Strings();
        var idColumns = new List<string>();
        var numberedColumns = new List<string>();
        int? width = null;
        long rows = 0;
        var reader = new WireReader(tableData);

        while (reader.HasMore)
        {
            var (field, wireType) = reader.ReadTag();
            // Field 1 is an id column, 2 is a row and 3 is a numbered column. Other fields, and
            // known fields with another wire type, are skipped.
            switch (field)
            {
                case 1 when wireType == LengthType:
                {
                    idColumns.Add(strings.Get(reader.ReadBytes()));
                    break;
                }
                case 2 when wireType == LengthType:
                {
                    var rowWidth = ReadRow(reader.ReadBytes(), cells, strings);
                    // Only the first row sets the width, and it counts cells beyond cellsPerRow
                    // too.
                    width ??= rowWidth;
                    onRow(rows++, cells);
                    break;
                }
                case 3 when wireType == LengthType:
                {
                    numberedColumns.Add(ReadColumnId(reader.ReadBytes(), strings));
                    break;
                }
                default:
                    reader.Skip(wireType);
                    break;
            }
        }

        // Id columns win over numbered ones. With neither, the width of the first row is used, for
        // example 7 values give Columns 7 with no ids; with no rows it is 0.
        var shape = idColumns.Count > 0 ? idColumns : numberedColumns;
        return new TableShape(shape, shape.Count > 0 ? shape.Count : width ?? 0, rows);
    }

    private static string ReadColumnId(ReadOnlySpan<byte> column, Strings strings)
    {
        var id = "";
        var reader = new WireReader(column);
        while (reader.HasMore)
        {
            var (field, wireType) = reader.ReadTag();
            // The last id wins. A column without one gets "".
            if (field == 1 && wireType == LengthType) id = strings.Get(reader.ReadBytes());
            else reader.Skip(wireType);
        }
        return id;
    }

    private static int ReadRow(ReadOnlySpan<byte> row, TableCell[] cells, Strings strings)
    {
        // Cells not named on the row are empty, not the last row's leftovers.
        Array.Clear(cells);
        int count = 0;
        var reader = new WireReader(row);
        while (reader.HasMore)
        {
            var (field, wireType) = reader.ReadTag();
            if (field == 1 && wireType == LengthType)
            {
                var value = reader.ReadBytes();
                // With cellsPerRow 5 and 8 values, cells 0 to 4 are filled and 8 is returned.
                if (count < cells.Length) cells[count] = ReadValue(value, strings);
                count++;
            }
            else reader.Skip(wireType);
        }
        return count;
    }

    /// <summary>
    /// Fields are read in order and the last one decides the cell. Field 1 turns it back to empty.
    /// </summary>
    private static TableCell ReadValue(ReadOnlySpan<byte> value, Strings strings)
    {
        TableCell cell = default;
        bool fromEnum = false;
        string name = "", displayText = "";
        int number = 0;

        var reader = new WireReader(value);
        while (reader.HasMore)
        {
            var (field, wireType) = reader.ReadTag();
            switch (field)
            {
                case 1 when wireType == VarintType:
                    reader.ReadVarint();
                    cell = default;
                    fromEnum = false;
                    break;
                case 2 when wireType == VarintType:
                    // Keeps the low 32 bits, so a negative value sent as a ten-byte varint, such
                    // as -1, comes back intact.
                    cell = TableCell.OfInt((int)reader.ReadVarint());
                    fromEnum = false;
                    break;
                case 3 when wireType == Fixed64Type:
                    cell = TableCell.OfDouble(reader.ReadDouble());
                    fromEnum = false;
                    break;
                case 4 when wireType == LengthType:
                    cell = TableCell.OfText(strings.Get(reader.ReadBytes()));
                    fromEnum = false;
                    break;
                case 5 when wireType == VarintType:
                    cell = TableCell.OfText(reader.ReadVarint() != 0 ? bool.TrueString : bool.FalseString);
                    fromEnum = false;
                    break;
                case 6 when wireType == LengthType:
                {
                    // Consecutive enum fields merge, each keeping parts the later one omits. Any
                    // other value in between starts afresh.
                    if (!fromEnum) { name = displayText = ""; number = 0; }
                    ReadEnum(reader.ReadBytes(), strings, ref displayText, ref name, ref number);
                    // The text when the server has one, otherwise the name, then the
                    // number.
                    var enumText = !string.IsNullOrEmpty(displayText) ? displayText
                                 : !string.IsNullOrEmpty(name) ? name
                                 : number.ToString(CultureInfo.InvariantCulture);
                    cell = TableCell.OfText(enumText);
                    fromEnum = true;
                    break;
                }
                default:
                    reader.Skip(wireType);
                    break;
            }
        }
        return cell;
    }

    /// <summary>
    /// display_text, value and name of an enumeration id.
    /// </summary>
    private static void ReadEnum(
        ReadOnlySpan<byte> enumBytes, Strings strings, ref string displayText, ref string name, ref int value)
    {
        var reader = new WireReader(enumBytes);
        while (reader.HasMore)
        {
            var (field, wireType) = reader.ReadTag();
            switch (field)
            {
                case 2 when wireType == VarintType: value = (int)reader.ReadVarint(); break;
                case 3 when wireType == LengthType: name = strings.Get(reader.ReadBytes()); break;
                case 4 when wireType == LengthType: displayText = strings.Get(reader.ReadBytes()); break;
                default: reader.Skip(wireType); break;
            }
        }
    }

    /// <summary>
    /// Decodes the texts of a table once, reusing every distinct one afterwards.
    /// </summary>
    private sealed class Strings
    {
        /// <summary>
        /// Throwing on bad bytes, rather than substituting a replacement character, is what turns
        /// invalid UTF-8 into InvalidDataException.
        /// </summary>
        private static readonly Encoding Utf8 = new UTF8Encoding(false, throwOnInvalidBytes: true);

        /// <summary>
        /// The cache holds at most 4096 texts of at most 64 bytes each. Longer texts are decoded on
        /// every use.
        /// </summary>
        private const int MostKept = 4096, LongestKept = 64;

        // Keyed by a 32-bit hash of the bytes; the bytes themselves confirm an
        // equal one, so a collision costs a decode, never a wrong text.
        private readonly Dictionary<int, (byte[] Bytes, string Text)> _byHash = [];

        public string Get(ReadOnlySpan<byte> utf8)
        {
            if (utf8.Length > LongestKept) return Decode(utf8);

            var hash = new HashCode();
            hash.AddBytes(utf8);
            var key = hash.ToHashCode();
            if (_byHash.TryGetValue(key, out var kept) && utf8.SequenceEqual(kept.Bytes))
                return kept.Text;

            var text = Decode(utf8);
            // When full, nothing new is kept. Below the limit, a colliding text replaces the
            // earlier one under the same hash.
            if (_byHash.Count < MostKept) _byHash[key] = (utf8.ToArray(), text);
            return text;
        }

        private static string Decode(ReadOnlySpan<byte> utf8)
        {
            try { return Utf8.GetString(utf8); }
            catch (DecoderFallbackException ex)
            {
                throw new InvalidDataException("A text of the table is not UTF-8", ex);
            }
        }
    }

    /// <remarks>
    /// Nothing is copied or decoded until a text is asked for, and a text is
    /// always a slice of the buffer received from the server.
    /// </remarks>
    private ref struct WireReader
    {
        private readonly ReadOnlySpan<byte> _bytes;
        private int _position;

        public WireReader(ReadOnlySpan<byte> bytes)
        {
            _bytes = bytes;
            _position = 0;
        }

        public readonly bool HasMore => _position < _bytes.Length;

        public (int Field, int WireType) ReadTag()
        {
            var tag = ReadVarint();
            var field = (int)(tag >> 3);
            // Field 0 is not a valid protobuf field, and a tag too large for int comes out
            // negative; both are rejected here.
            if (field <= 0)
                throw new InvalidDataException($"Invalid field {field} at byte {_position}");
            return (field, (int)(tag & 7));
        }

        public ulong ReadVarint() => PrideZa.ZensaRel.WireReader.ReadVarint(_bytes, ref _position);

        public double ReadDouble()
        {
            // Protobuf stores fixed64 doubles little-endian.
            var value = BinaryPrimitives.ReadDoubleLittleEndian(Take(8));
            return value;
        }

        public ReadOnlySpan<byte> ReadBytes()
        {
            var length = ReadVarint();
            // Comparing as ulong before the cast stops a length above int.MaxValue from turning
            // negative.
            if (length > (ulong)(_bytes.Length - _position))
                throw new InvalidDataException($"A field of {length} bytes at byte {_position} goes past the end");
            var value = Take((int)length);
            return value;
        }

        public void Skip(int wireType) => PrideZa.ZensaRel.WireReader.SkipValue(_bytes, ref _position, (Google.Protobuf.WireFormat.WireType)wireType);

        private ReadOnlySpan<byte> Take(int count)
        {
            if (count > _bytes.Length - _position)
                throw new InvalidDataException($"The bytes end inside a field at byte {_position}");
            var value = _bytes.Slice(_position, count);
            _position += count;
            return value;
        }
    }
}
