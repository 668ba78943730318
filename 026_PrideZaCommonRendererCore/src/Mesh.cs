using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>Geometry committed to a renderer, which may be drawn any number of times while references to it are held.</summary>
/// <remarks>
/// The mesh is released when its last reference is removed; after that no reference can be added again.
/// </remarks>
public abstract class Mesh
{
    /// <summary>The reference count of a mesh that has been released.</summary>
    private const int Released = -1;
    /// <summary>
    /// Starts at zero and goes to Released instead of back to zero when the last reference is
    /// removed, so a released mesh cannot be referenced again.
    /// </summary>
    private int _references;

    protected abstract void OnReleased();

    protected Mesh(MeshData data, object owner)
    {
        ArgumentNullException.ThrowIfNull(data);
        ArgumentNullException.ThrowIfNull(owner);
        Data = data;
        Owner = owner;
    }

    public MeshData Data { get; }

    /// <summary>The renderer which made the mesh.</summary>
    internal object Owner { get; }

    /// <summary>Adds a reference unless the mesh has already been released.</summary>
    internal bool TryAddReference()
    {
        // Retries the exchange until it raises a live count. It gives up as soon as Released is
        // read.
        for (var was = Volatile.Read(ref _references); was != Released;)
        {
            var now = Interlocked.CompareExchange(ref _references, was + 1, was);
            if (now == was)
                return true;
            was = now;
        }
        return false;
    }

    internal void RemoveReference()
    {
        for (var was = Volatile.Read(ref _references);;)
        {
            // Dropping the count from one stores Released directly. Only the thread whose exchange
            // stored it calls OnReleased, so that call happens once.
            var now = was == 1 ? Released : was - 1;
            var before = Interlocked.CompareExchange(ref _references, now, was);
            if (before == was)
            {
                if (now == Released)
                    OnReleased();
                return;
            }
            was = before;
        }
    }

    /// <summary>A lease holding a reference to the mesh, or null when the mesh has already been released.</summary>
    protected MeshLease? TryLease() => TryAddReference() ? new(this) : null;
}
