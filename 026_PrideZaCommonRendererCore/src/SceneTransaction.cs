/*
 * Queues instance and label add, update and remove operations into two paged lists supplied by the
 * scene, then passes both to the scene's Commit in one call. Handles are created when an add is
 * queued, so a caller can use them in later operations before the commit. Commit runs once; after
 * it, every queuing method and Commit throw.
 */
namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Collects scene changes and commits them to the scene together.
/// </summary>
public sealed class SceneTransaction
{
	internal sealed class OperationLists
	{
		public PagedList<Operation> Operations { get; } = new PagedList<Operation>();

		public PagedList<LabelOperation> Labels { get; } = new PagedList<LabelOperation>();
	}

	private readonly Scene _scene;
	private readonly OperationLists _lists;
	private readonly PagedList<Operation> _operations;
	private readonly PagedList<LabelOperation> _labelOperations;
	private bool _committed;

	internal SceneTransaction( Scene scene, OperationLists lists )
	{
		_scene = scene;
		_lists = lists;
		_operations = lists.Operations;
		_labelOperations = lists.Labels;
	}

	public InstanceHandle Add( Instance instance )
	{
		ThrowIfCommitted();

		// Bounds are computed when the operation is queued, so an instance without a mesh throws
		// here before a handle exists.
		var bounds = WorldBoundsOf( instance );
		var handle = new InstanceHandle( _scene, this );

		_operations.Add( new Operation( OperationKind.Add, handle, instance, bounds ) );

		return handle;
	}

	public void Update( InstanceHandle handle, Instance instance )
	{
		ArgumentNullException.ThrowIfNull( handle );
		ThrowIfCommitted();

		_operations.Add( new Operation( OperationKind.Update, handle, instance, WorldBoundsOf( instance ) ) );
	}

	public void Remove( InstanceHandle handle )
	{
		ArgumentNullException.ThrowIfNull( handle );
		ThrowIfCommitted();

		// A remove needs only the handle, so it carries a default instance and empty bounds.
		_operations.Add( new Operation( OperationKind.Remove, handle, default, WorldBounds.Empty ) );
	}

	public LabelHandle Add( Label label )
	{
		ThrowIfCommitted();
		ThrowIfNoText( label );

		var handle = new LabelHandle( _scene, this );
		_labelOperations.Add( new LabelOperation( OperationKind.Add, handle, label ) );

		return handle;
	}

	public void Update( LabelHandle handle, Label label )
	{
		ArgumentNullException.ThrowIfNull( handle );
		ThrowIfCommitted();
		ThrowIfNoText( label );

		_labelOperations.Add( new LabelOperation( OperationKind.Update, handle, label ) );
	}

	public void Remove( LabelHandle handle )
	{
		ArgumentNullException.ThrowIfNull( handle );
		ThrowIfCommitted();

		_labelOperations.Add( new LabelOperation( OperationKind.Remove, handle, default ) );
	}

	public void Commit()
	{
		ThrowIfCommitted();
		// The flag is set before the scene commit, so a commit that throws still cannot be
		// retried.
		_committed = true;

		try
		{
			_scene.Commit( this, _operations, _labelOperations );
		}
		finally
		{
			// The lists are passed to Spare even when the scene commit throws.
			_scene.Spare( _lists );
		}
	}

	private static WorldBounds WorldBoundsOf( Instance instance )
	{
		if ( instance.Mesh == null )
		{
			throw new ArgumentException( "The instance has no mesh.", nameof( instance ) );
		}

		var local = instance.Mesh.Data.Bounds;

		// A null Detail unions with Empty, leaving the mesh bounds alone; the union is then taken
		// to world space by the instance transform.
		return WorldBounds.Of( local.Union( instance.Detail?.MeshBounds ?? Bounds3.Empty ), instance.Transform );
	}

	private static void ThrowIfNoText( Label label )
	{
		if ( label.Text == null )
		{
			throw new ArgumentException( "The label has no text.", nameof( label ) );
		}
	}

	private void ThrowIfCommitted()
	{
		if ( _committed )
		{
			throw new InvalidOperationException( "The transaction is already committed." );
		}
	}

	internal enum OperationKind
	{
		Add,
		Update,
		Remove
	}

	internal readonly record struct Operation(
		OperationKind Kind,
		InstanceHandle Handle,
		Instance Instance,
		WorldBounds WorldBounds );

	internal readonly record struct LabelOperation(
		OperationKind Kind,
		LabelHandle Handle,
		Label Label );
}
