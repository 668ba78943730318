namespace PrideZa.ZensaRel;

/// <summary>
/// Reads the tagged fields of one serialized protobuf message.
///
/// <para>Nothing here knows a generated class: it walks the tags on the wire so the same message can
/// come out in the other side's numbering. proto3 has no required fields and no groups, so only the
/// four wire types in use are handled, and anything else is reported rather than skipped.
/// </para>
/// </summary>
internal static class WireReader
{
    public static ulong ReadVarint(ReadOnlySpan<byte> input, ref int position)
    {
        ulong value = 0;

        // The shifts run 0, 7, …, 63, allowing at most ten bytes. Bits past 64 in the tenth byte
        // are lost.
        for (var shift = 0; shift < 64; shift += 7)
        {
            if (position >= input.Length)
            {
                throw new System.IO.InvalidDataException("The message ends inside a varint.");
            }

            var next = input[position++];
            value |= (ulong)(next & 0x7F) << shift;

            if ((next & 0x80) == 0)
            {
                return value;
            }
        }

        throw new System.IO.InvalidDataException("A varint is longer than 10 bytes.");
    }

    public static void SkipValue(
        ReadOnlySpan<byte> input, ref int position, Google.Protobuf.WireFormat.WireType wireType)
    {
        switch (wireType)
        {
            case Google.Protobuf.WireFormat.WireType.Varint:
                ReadVarint(input, ref position);
                break;

            case Google.Protobuf.WireFormat.WireType.Fixed64:
                Advance(input, ref position, sizeof(ulong));
                break;

            case Google.Protobuf.WireFormat.WireType.LengthDelimited:
                // The length is read first, which moves position to the start of the payload
                // before advancing.
                Advance(input, ref position, ReadVarint(input, ref position));
                break;

            case Google.Protobuf.WireFormat.WireType.Fixed32:
                Advance(input, ref position, sizeof(uint));
                break;

            default:
                // Group wire types (3 and 4) end up here and stop the parse.
                throw new System.IO.InvalidDataException($"Wire type {wireType} is not used by proto3.");
        }
    }

    /// <summary>Strips the length prefix of a length-delimited value, leaving its payload.</summary>
    public static ReadOnlySpan<byte> Payload(ReadOnlySpan<byte> lengthDelimited)
    {
        var position = 0;
        // Lengths above int.MaxValue throw OverflowException, and lengths past the end of the span
        // make Slice throw.
        var length = checked((int)ReadVarint(lengthDelimited, ref position));
        return lengthDelimited.Slice(position, length);
    }

    private static void Advance(ReadOnlySpan<byte> input, ref int position, ulong count)
    {
        // Compared as ulong so that a huge declared length cannot overflow int arithmetic.
        if (count > (ulong)(input.Length - position))
        {
            throw new System.IO.InvalidDataException("The message ends inside a field.");
        }

        position += (int)count;
    }
}

/// <summary>
/// Writes tagged fields, for repacking a message once its field numbers have been renamed.
/// </summary>
internal sealed class WireWriter
{
    private byte[] _buffer;
    private int _length;

    public WireWriter(int capacity)
    {
        // At least 16 bytes, so an empty input still yields a usable buffer.
        _buffer = new byte[Math.Max(capacity, 16)];
    }

    /// <summary>
    /// Only valid until the next write, which may swap in a larger buffer.
    /// </summary>
    public ReadOnlySpan<byte> Written => _buffer.AsSpan(0, _length);

    public byte[] ToArray() => Written.ToArray();

    public void WriteTag(int number, Google.Protobuf.WireFormat.WireType wireType)
    {
        // The uint cast stops a sign extension. Field 1 with LengthDelimited encodes as 0x0A.
        WriteVarint(((ulong)(uint)number << 3) | (uint)wireType);
    }

    public void WriteVarint(ulong value)
    {
        // A 64-bit varint needs at most ten bytes.
        Ensure(10);
        while (value >= 0x80)
        {
            _buffer[_length++] = (byte)(value | 0x80);
            value >>= 7;
        }

        _buffer[_length++] = (byte)value;
    }

    public void WriteLengthDelimited(ReadOnlySpan<byte> payload)
    {
        WriteVarint((uint)payload.Length);
        WriteRaw(payload);
    }

    public void WriteRaw(ReadOnlySpan<byte> bytes)
    {
        Ensure(bytes.Length);
        bytes.CopyTo(_buffer.AsSpan(_length));
        _length += bytes.Length;
    }

    private void Ensure(int extra)
    {
        if (_length + extra > _buffer.Length)
        {
            // Doubling keeps repeated small writes cheap, and a large write grows the buffer
            // straight to the size it needs.
            Array.Resize(ref _buffer, Math.Max(_buffer.Length * 2, _length + extra));
        }
    }
}
