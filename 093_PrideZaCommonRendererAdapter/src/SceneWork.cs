using PrideZa.Common.Renderer.Core;

namespace PrideZa.Common.Renderer.Adapter;

/// <summary>One transaction on the scene, with the mesh leases it lets go of once committed and the
/// actions to run after the commit.</summary>
public sealed class SceneWork
{
    private readonly SceneTransaction _transaction;
    private readonly List<MeshLease> _leases;
    private readonly List<Action> _whenCommitted;

    public SceneWork(Scene scene)
    {
        // The transaction begins here, so each SceneWork is one transaction.
        _transaction = scene.BeginTransaction();
        _leases = [];
        _whenCommitted = [];
    }

    public InstanceHandle Add(Instance instance)
    {
        return _transaction.Add(instance);
    }

    public void Update(InstanceHandle handle, Instance instance)
    {
        _transaction.Update(handle, instance);
    }

    public void Remove(InstanceHandle handle)
    {
        _transaction.Remove(handle);
    }

    public LabelHandle Add(Label label)
    {
        return _transaction.Add(label);
    }

    public void Update(LabelHandle handle, Label label)
    {
        _transaction.Update(handle, label);
    }

    public void Remove(LabelHandle handle)
    {
        _transaction.Remove(handle);
    }

    /// <summary>A lease released once the transaction has been committed.</summary>
    public void Hold(MeshLease lease)
    {
        // A lease is kept until the commit, so a mesh used by instances added here stays alive
        // until the scene has taken it.
        _leases.Add(lease);
    }

    /// <summary>An action to run once the transaction has been committed.</summary>
    public void WhenCommitted(Action action)
    {
        _whenCommitted.Add(action);
    }

    public void Commit()
    {
        try
        {
            _transaction.Commit();
        }
        finally
        {
            // The finally block lets the leases go even when the commit throws.
            ReleaseLeases();
        }
    }

    internal void ReleaseLeases()
    {
        foreach (MeshLease lease in _leases)
        {
            lease.Dispose();
        }
    }

    /// <summary>
    /// Commit does not call this, so the caller runs it after committing. A throwing action goes to
    /// failed, and the remaining actions still run.
    /// </summary>
    internal void RunWhenCommitted(Action<Exception> failed)
    {
        foreach (Action action in _whenCommitted)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                failed(ex);
            }
        }
    }
}
