using System.Numerics;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// The scene slot state that culling reads.
/// <para>
/// <see cref="BeginCull" />, <see cref="CullPart(ViewVisibility, int)" /> and <see cref="EndCull(ViewVisibility)" />
/// each take the per-view state they write as an argument instead of owning it here.
/// </para>
/// </summary>
public sealed partial class SceneVisibility
{
	private readonly BoundingVolumeHierarchy _tree;

	// One chain per allocated slot, in slot order.
	private DetailChain?[] _chains;
	private bool[] _unclippable;
	private uint[] _pickIds;
	/// <summary>
	/// A depth of 8 limits how far BeginCull splits the tree into parts.
	/// </summary>
	private const int CullSplitDepth = 8;
	private BoundingVolumeHierarchy.Rebuild? _rebuild;
	private bool _hasOrigin;

	private SceneVisibility( BoundingVolumeHierarchy tree, DetailChain?[] chains, bool[] unclippable, uint[] pickIds,
		Point3D? origin )
	{
		_tree = tree;
		_chains = chains;
		_unclippable = unclippable;
		_pickIds = pickIds;
		// Without an origin, the first later change that has bounds sets one.
		_hasOrigin = origin.HasValue;
		Origin = origin ?? new Point3D();
	}

	/// <summary>The number of slots, the size every per-view visibility buffer has to match.</summary>
	public int Count => _tree.Count;

	/// <summary>
	/// The widest line in the scene, in pixels.
	/// Lines stay on screen, wider than their world bounds, by this much, so culling must not drop what reaches here.
	/// </summary>
	public float LineReachPixels
	{
		get;
		private set;
	}

	/// <summary>The bounds of the whole scene.</summary>
	public Bounds3 Bounds => _tree.Bounds;

	/// <summary>
	/// The rebase origin, in world coordinates.
	/// Once set, it stays the same across frames.
	/// </summary>
	public Point3D Origin
	{
		get;
		private set;
	}

	/// <summary>
	/// Builds the initial slot state from the changes of one frame.
	/// Later frames change it with <see cref="Apply" />.
	/// </summary>
	public static SceneVisibility Build( IReadOnlyList<SceneChange> changes )
	{
		var slots = 0;

		foreach ( var change in changes )
		{
			// Slot count is the highest slot plus one. No changes give zero slots and an empty
			// tree.
			slots = Math.Max( slots, change.Slot + 1 );
		}

		var live = new SceneChange?[slots];
		var bounds = WorldBounds.Empty;
		var reach = 0f;

		foreach ( var change in changes )
		{
			// Changes are stored in order, so a later change to the same slot replaces an earlier
			// one.
			live[change.Slot] = change;
		}

		foreach ( var change in live )
		{
			// Slots whose last change holds no instance add neither bounds nor line reach.
			if ( change?.Instance is not { } instance )
			{
				continue;
			}

			bounds = bounds.Union( change.Value.WorldBounds );
			reach = MathF.Max( reach, instance.Material.HalfWidthPixels );
		}

		// A scene with nothing in it has no bounds, and rebases at the world origin.
		var origin = bounds.IsEmpty ? new Point3D() : bounds.Center;

		var chains = new DetailChain[slots];
		var unclippable = new bool[slots];
		var pickIds = new uint[slots];

		// There are at most as many tree entries as changes, so this capacity is never exceeded.
		var slotsList = new List<int>( changes.Count );
		var entries = new List<BvhEntry>( changes.Count );

		for ( var i = 0; i < slots; i++ )
		{
			if ( live[i] is not { } change || change.Instance is not { } instance )
			{
				continue;
			}

			chains[i] = instance.Detail;
			unclippable[i] = instance.Unclippable;
			pickIds[i] = instance.PickId;

			slotsList.Add( i );
			entries.Add( EntryOf( instance, SceneSpace.Bounds( change.WorldBounds, origin ) ) );
		}

		var tree = BoundingVolumeHierarchy.Build( slotsList.ToArray(), entries.ToArray() );

		// An empty scene passes no origin, which leaves the origin open for the first Apply.
		return new SceneVisibility( tree, chains, unclippable, pickIds, bounds.IsEmpty ? null : origin )
		{
			LineReachPixels = reach
		};
	}

	/// <summary>
	/// Changes the stored values of one slot.
	/// A slot whose new state shows no instance is removed from the tree.
	/// </summary>
	public void Apply( SceneChange change )
	{
		if ( change.Slot >= _chains.Length )
		{
			// Capacity doubles and always covers the slot. From 0 slots, slot 5 gives 6.
			var capacity = Math.Max( change.Slot + 1, 2 * _chains.Length );

			Array.Resize( ref _chains, capacity );
			Array.Resize( ref _unclippable, capacity );
			Array.Resize( ref _pickIds, capacity );
		}

		// Removing an instance clears its chain, clip flag and pick value, so none of them linger
		// on a reused slot.
		_chains[change.Slot] = change.Instance?.Detail;
		_unclippable[change.Slot] = change.Instance?.Unclippable == true;
		_pickIds[change.Slot] = change.Instance?.PickId ?? 0;

		if ( change.Instance is not { } instance )
		{
			_tree.Remove( change.Slot );

			return;
		}

		// Line reach only grows, so a removed or narrowed line keeps the wider reach.
		LineReachPixels = MathF.Max( LineReachPixels, instance.Material.HalfWidthPixels );

		// The origin stays where it was first set.
		if ( !_hasOrigin && !change.WorldBounds.IsEmpty )
		{
			Origin = change.WorldBounds.Center;
			_hasOrigin = true;
		}

		// Before any origin is set this rebases around the world origin.
		var entry = EntryOf( instance, SceneSpace.Bounds( change.WorldBounds, Origin ) );

		// The tree is told to Update a slot it already holds and to Add one it does not.
		if ( _tree.Contains( change.Slot ) )
		{
			_tree.Update( change.Slot, entry );
		}
		else
		{
			_tree.Add( change.Slot, entry );
		}
	}

	/// <summary>
	/// Starts culling on the main thread into <paramref name="view" />, returning the number of subtrees to cull.
	/// <para>
	/// The tree is split down to <see cref="CullSplitDepth" />.
	/// </para>
	/// </summary>
	public int BeginCull( CameraState camera, PixelSize size, CategoryMask filter,
		IReadOnlyList<Plane3D> clipPlanes, ViewVisibility view )
	{
		ArgumentNullException.ThrowIfNull( camera );
		ArgumentNullException.ThrowIfNull( clipPlanes );
		ArgumentNullException.ThrowIfNull( view );

		var volume = ViewVolume.Of( camera, Origin, size, filter, clipPlanes );

		// The view is sized by slot capacity, which can exceed Count after growth.
		view.Begin( volume, _chains.Length );

		// The split pass gets no list. Lists are filled only per part in CullPart.
		var culler = new Culler( view, _chains, _unclippable, null );
		_tree.Split( ref culler, CullSplitDepth, view.Parts );

		view.PrepareParts();

		// Each part from 0 up to this count is culled with CullPart, then EndCull is called once.
		return view.Parts.Count;
	}

	/// <summary>
	/// Culls one subtree of an earlier <see cref="BeginCull(CameraState, PixelSize, CategoryMask, IReadOnlyList{Plane3D}, ViewVisibility)" /> into the list of that part of <paramref name="view" />.
	/// </summary>
	public void CullPart( ViewVisibility view, int part )
	{
		ArgumentNullException.ThrowIfNull( view );

		var state = view.Part( part );
		// Each part writes only its own list and traversal stack.
		var walk = new Culler( view, _chains, _unclippable, state.List );

		_tree.Traverse( view.Parts[part], ref walk, ref state.Stack );
	}

	/// <summary>
	/// Merges every part's list into <paramref name="view" />'s own list.
	/// Call once, after every <see cref="CullPart(ViewVisibility, int)" /> of the same cull.
	/// </summary>
	public void EndCull( ViewVisibility view )
	{
		ArgumentNullException.ThrowIfNull( view );
		view.JoinParts();
	}

	/// <summary>
	/// The pick value of <paramref name="slot" />, or 0 for a slot this
	/// set has never held, or one whose instance has no pick identity.
	/// </summary>
	public uint PickIdOf( int slot ) => (uint)slot < (uint)_pickIds.Length ? _pickIds[slot] : 0;

	/// <summary>
	/// Prepares a rebuild of the tree, for a step whose work does not fit one frame.
	/// </summary>
	/// <returns>
	/// The build to compute on another thread, or null when nothing needs rebuilding
	/// or a rebuild is already under way.
	/// </returns>
	public Action? BeginRebuildIfLoose()
	{
		// Only one rebuild runs at a time, and one starts only when the tree reports it is loose.
		if ( _rebuild != null || !_tree.IsLoose )
		{
			return null;
		}

		_rebuild = _tree.BeginRebuild();

		return _rebuild.Run;
	}

	/// <summary>
	/// Finishes a rebuild started with <see cref="BeginRebuildIfLoose" />, once it is done.
	/// </summary>
	/// <returns>Whether a rebuild finished and a new frame is due.</returns>
	public bool EndRebuildIfDone()
	{
		// A null Result means the build has not finished, so the current tree stays.
		if ( _rebuild?.Result == null )
		{
			return false;
		}

		_tree.EndRebuild( _rebuild );
		_rebuild = null;

		return true;
	}

	/// <summary>
	/// A hidden instance gets no categories. A non-fading one gets a fade size of 0.
	/// </summary>
	internal static BvhEntry EntryOf( Instance instance, Bounds3 bounds ) => new(
		bounds,
		instance.Visible ? instance.Categories.Bits : 0,
		instance.DropBelowPixels,
		instance.Fades ? instance.FadeBelowPixelSize : 0f );

	private readonly partial struct Culler( ViewVisibility view, DetailChain?[] chains, bool[] unclippable, VisibleList? list )
		: IBvhVisitor
	{
		BvhVisit IBvhVisitor.Enter( in BvhEntry entry, bool inside ) =>
			Enter( in entry, inside );

		void IBvhVisitor.Leaf( int item, in BvhEntry entry, bool inside ) =>
			Leaf( item, in entry, inside );
	}
}

/// <summary>
/// Where an instance appears on screen.
/// </summary>
/// <param name="Min">The lower corner of the screen area the instance covers.</param>
/// <param name="Max">The upper corner of the screen area the instance covers.</param>
/// <param name="Point">The projected point of the instance on screen.</param>
public readonly record struct ScreenFootprint( Vector2 Min, Vector2 Max, Vector2 Point );
