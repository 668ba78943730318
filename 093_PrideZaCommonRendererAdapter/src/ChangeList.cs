namespace PrideZa.Common.Renderer.Adapter;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using PrideZa.Common.Presentation3D.ViewModels;

/// <summary>
/// Marks the views of a scene for redescription whenever the scene changes, and again once any shared view model the scene reads has changed.
/// A change to a shared view model marks its readers in a scene work on each reader's queue rather than in the change.
/// A shared view model knows not whose it is — it cannot, as many views hold it — so a description of it being up-to-date is recorded here,
/// a read being registered against a shared view model by the description that made it.
/// </summary>
public sealed class ChangeList : IChangeListener
{
	/// <summary>
	/// Keyed by identity, so view models are told apart even if they override Equals.
	/// </summary>
	private readonly ConcurrentDictionary<NotifyWithTracingBase, IDescribedRenderer> _renderers = new(ReferenceEqualityComparer.Instance);

	/// <summary>Shared view models and the queues and renderers that read each one's description.</summary>
	private readonly ConcurrentDictionary<NotifyWithTracingBase, ConcurrentDictionary<SceneWorkQueue, Readers>> _shared = new(ReferenceEqualityComparer.Instance);

	/// <summary>
	/// Guards the non-thread-safe reader sets, and keeps the emptiness checks and removals in
	/// Unreads atomic with the adds in Reads.
	/// </summary>
	private readonly Lock _readersGate = new();

	public void Track(NotifyWithTracingBase viewModel, IDescribedRenderer renderer)
	{
		_renderers[viewModel] = renderer;
		viewModel.ChangeListener = this;
		Mark(renderer);
	}

	/// <summary>
	/// Stops tracking the scene, dropping the pair recorded by <see cref="Track"/> and the readers recorded for anything it had read,
	/// so that the shared view models and queues here do not keep everything they have been asked about.
	/// </summary>
	public void Untrack(NotifyWithTracingBase viewModel, IDescribedRenderer renderer, IEnumerable<NotifyWithTracingBase> read)
	{
		// Removes the entry only while it still maps to this renderer, so a later Track with
		// another renderer is kept.
		_ = _renderers.TryRemove(new(viewModel, renderer));
		foreach (var left in read)
		{
			Unreads(left, renderer);
		}
	}

	/// <summary>
	/// Registers that the description of <paramref name="renderer"/> was made reading <paramref name="shared"/> while it had had <paramref name="changeCountRead"/> changes.
	/// Should the shared view model have changed since, the renderer is marked again.
	/// </summary>
	public void Reads(NotifyWithTracingBase shared, int changeCountRead, IDescribedRenderer renderer)
	{
		// The reader is registered before the change count is compared. A change after
		// registration finds the reader, and one before it shows in the count, so no change is
		// missed, though one may mark twice.
		using (_readersGate.EnterScope())
		{
			_shared.GetOrAdd(shared, _ => new ConcurrentDictionary<SceneWorkQueue, Readers>())
				.GetOrAdd(renderer.Queue, _ => new Readers())
				.Renderers.Add(renderer);
		}

		shared.ChangeListener = this;
		Interlocked.MemoryBarrier();
		if (shared.ChangeCount != changeCountRead)
		{
			Mark(renderer);
		}
	}

	/// <summary>Stops recording that <paramref name="renderer"/> read <paramref name="shared"/>.</summary>
	public void Unreads(NotifyWithTracingBase shared, IDescribedRenderer renderer)
	{
		using (_readersGate.EnterScope())
		{
			if (_shared.TryGetValue(shared, out var queues) && queues.TryGetValue(renderer.Queue, out var readers) && readers.Renderers.Remove(renderer) && readers.Renderers.Count == 0)
			{
				_ = queues.TryRemove(renderer.Queue, out _);
				// Empty groups and entries are removed, so shared view models nobody reads are not
				// kept.
				if (queues.IsEmpty)
				{
					_ = _shared.TryRemove(shared, out _);
				}
			}
		}
	}

	public void Changed(NotifyWithTracingBase source)
	{
		// A view model can be both tracked and shared, so both lookups run.
		if (_renderers.TryGetValue(source, out var renderer))
		{
			Mark(renderer);
		}

		if (_shared.TryGetValue(source, out var queues))
		{
			foreach (var (queue, readers) in queues)
			{
				// Readers are marked by work on their own queue, keyed by the group's id.
				queue.Add(readers.Id, "Readers", _ =>
				{
					List<IDescribedRenderer> snapshot;
					using (_readersGate.EnterScope())
					{
						snapshot = new List<IDescribedRenderer>(readers.Renderers);
					}

					foreach (var reader in snapshot)
					{
						Mark(reader);
					}
				});
			}
		}
	}

	private static void Mark(IDescribedRenderer renderer) => renderer.Queue.Add(renderer.DescribeKey, renderer.DescribeAction);

	private sealed class Readers
	{
		public Guid Id { get; } = Guid.NewGuid();

		public HashSet<IDescribedRenderer> Renderers { get; } = new();
	}
}
