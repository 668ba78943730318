using System.Buffers.Binary;
using System.IO.Hashing;
using System.Runtime.InteropServices;
using System.Threading;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Accumulates the inputs that determine a <see cref="Mesh"/> and produces a <see cref="MeshKey"/>
/// of them. <see cref="Add(int)"/> folds in a signed value, <see cref="Add(double, double)"/> a
/// length quantized to a step, and <see cref="Add(MeshKey)"/> one mesh's key into another's
/// identity.
/// </summary>
public ref struct MeshKeyBuilder
{
    const int InitialCapacity = 256;

    /// <summary> The per-thread spare buffer, kept for the next time a builder runs on this thread. </summary>
    [ThreadStatic]
    static byte[]? t_spare;

    byte[]? _buffer;
    int _length;

    /// <summary>
    /// Starts a key for a mesh of a given <paramref name="kind"/> — typically the element's type
    /// name — distinguishing keys of different kinds built from equal inputs.
    /// </summary>
    public MeshKeyBuilder(string kind)
    {
        ArgumentNullException.ThrowIfNull(kind);
        // Taking the spare and clearing the slot gives a builder started while another runs on
        // this thread, say for a key later passed to Add(MeshKey), its own buffer rather than a
        // shared one.
        _buffer = t_spare ?? new byte[InitialCapacity];
        t_spare = null;
        _length = 0;
        // The kind's UTF-16 bytes, prefixed by their count, so a kind can't run into the inputs
        // after it: "Wall" adds 8 and then 8 bytes.
        ReadOnlySpan<byte> prefix = MemoryMarshal.AsBytes(kind.AsSpan());
        Add(prefix.Length);
        prefix.CopyTo(Reserve(prefix.Length));
    }

    /// <summary> Folds in a signed value — typically an element's ID. </summary>
    public void Add(int value)
        => BinaryPrimitives.WriteInt32LittleEndian(Reserve(sizeof(int)), value);

    /// <summary>
    /// Folds in a length — say a coordinate — quantized to the nearest multiple of
    /// <paramref name="step"/>.
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException"> <paramref name="step"/> isn't positive and finite, or <paramref name="value"/> isn't finite or doesn't fit in a 64-bit integer even divided by the <paramref name="step"/>. </exception>
    public void Add(double value, double step)
    {
        // Negated so that a NaN step fails too.
        if (!(step > 0) || !double.IsFinite(step))
        {
            throw new ArgumentOutOfRangeException(nameof(step), step,
                                                  "The step must be positive and finite.");
        }

        // Midpoints round to even: with step 0.5, 1.3 gives 3 and 1.25 gives 2.
        double quantized = double.Round(value / step);

        // The bound is 2^63, and the negated comparison also rejects NaN and infinities, so the
        // cast below can't overflow.
        if (!(Math.Abs(quantized) < 9.2233720368547758e18))
        {
            throw new ArgumentOutOfRangeException(nameof(value), value,
                                                  "The value must be finite and within a long's range of steps.");
        }

        BinaryPrimitives.WriteInt64LittleEndian(Reserve(sizeof(long)), (long)quantized);
    }

    /// <summary> Folds in a <see cref="MeshKey"/> of another mesh — its geometry, say. </summary>
    public void Add(MeshKey key)
        => BinaryPrimitives.WriteUInt128LittleEndian(Reserve(16), key.Value);

    /// <summary> Produces the accumulated key and hands the buffer back to the thread for reuse. </summary>
    /// <returns> The key of the accumulated inputs. </returns>
    public MeshKey Build()
    {
        byte[] buffer = _buffer ?? throw new InvalidOperationException("The key is already built.");
        var key = new MeshKey(XxHash128.HashToUInt128(buffer.AsSpan(0, _length)));
        _buffer = null;
        // Only the first _length bytes are ever hashed, so the next builder reuses the buffer
        // without clearing it.
        t_spare = buffer;
        return key;
    }

    /// <summary> Reserves <paramref name="count"/> bytes at the end of the buffer, growing it if needed. </summary>
    Span<byte> Reserve(int count)
    {
        byte[] buffer = _buffer ?? throw new InvalidOperationException("The key is already built.");

        if (_length + count > buffer.Length)
        {
            // Doubles, or grows to fit a request larger than that.
            Array.Resize(ref buffer, Math.Max(2 * buffer.Length, _length + count));
            _buffer = buffer;
        }

        Span<byte> space = buffer.AsSpan(_length, count);
        _length += count;
        return space;
    }
}

/// <summary> A reference held to a <see cref="Core.Mesh"/>, released when the lease is disposed. </summary>
public sealed class MeshLease : IDisposable
{
    int _disposed;

    internal MeshLease(Mesh mesh) => Mesh = mesh;

    /// <summary> The mesh the lease holds a reference to. </summary>
    public Mesh Mesh { get; }

    /// <summary> Releases the mesh the lease holds a reference to. </summary>
    public void Dispose()
    {
        // Repeated or concurrent disposal releases the reference at most once.
        if (Interlocked.Exchange(ref _disposed, 1) == 0)
            Mesh.RemoveReference();
    }
}
