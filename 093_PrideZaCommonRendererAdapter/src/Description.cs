using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using System;
using System.Collections.Generic;
using System.Numerics;

namespace PrideZa.Common.Renderer.Adapter;

/// <summary>
/// A behaviour draws with <see cref="DescribedRendererBase{TViewModel}"/> states the parts and labels it wants to show.
/// </summary>
public abstract class DescribedRendererBase<TViewModel> : IDescribedRenderer where TViewModel : ViewModel3DBase
{
	// Learns which view-models this renderer reads, so their changes describe it again
	private readonly ChangeList _changes;

	// Describe reads these without committing: a part keeps its mesh while its key matches
	private readonly Func<int, MeshKey, bool> _holds;

	private readonly Guid _id = Guid.NewGuid();
	private readonly Dictionary<int, CommittedPart> _parts = new();
	private readonly Dictionary<int, CommittedLabel> _labels = new();

	// Ids of the parts and labels a commit removes
	private readonly List<int> _stale = new();

	/// <summary>
	/// Keyed by reference, so two view-models that compare equal are still tracked separately.
	/// </summary>
	private Dictionary<NotifyWithTracingBase, int> _read = new(ReferenceEqualityComparer.Instance);
	private bool _cleanedUp;
	private uint _pickId;
	private int _generation;

	/// <summary>
	/// A derived class supplies the shapes it wants on screen: one <see cref="Description.Part"/> per
	/// element and one <see cref="Description.Label"/> per piece of text. Everything it reads while
	/// describing counts as <see cref="Description.Reads{T}"/>, and a part that still fits its
	/// <see cref="MeshKey"/> keeps its mesh without being built again.
	/// </summary>
	protected abstract void Describe(Description description);

	/// <inheritdoc />
	protected DescribedRendererBase(AdapterContext context, ChangeList changes, TViewModel viewModel)
	{
		ViewModel = viewModel;
		Context = context;
		_changes = changes;

		_holds = (id, key) =>
			_parts.TryGetValue(id, out CommittedPart? part) && part.Key == key;

		DescribeKey = SceneWorkQueue.Key(_id, "Describe");
		DescribeAction = Reconcile;

		changes.Track(viewModel, this);
	}

	/// <inheritdoc />
	public SceneWorkQueue Queue => Context.Queue;

	/// <inheritdoc />
	public string DescribeKey { get; }

	/// <inheritdoc />
	public Action<SceneWork> DescribeAction { get; }

	/// <summary>
	/// The object in the viewport this behaviour draws for.
	/// </summary>
	protected TViewModel ViewModel { get; }

	/// <summary>
	/// Everything shared between behaviours, asked for lease, hold and count from.
	/// </summary>
	protected AdapterContext Context { get; }

	/// <summary>
	/// <c>True</c> makes the whole representation <c>Hidden</c> while the view-model is hidden.
	/// </summary>
	protected virtual bool HidesWithItsViewModel => true;

	private void Reconcile(SceneWork work)
	{
		// Cleanup sets this from queued work, so a describe queued after it does not create
		// anything again.
		if (_cleanedUp)
		{
			return;
		}

		Description description = Context.Description;
		description.Begin(_holds);

		try
		{
			// Read after Begin so the layer is recorded as a dependency, and a change to its
			// visibility describes this renderer again.
			bool shown = (!HidesWithItsViewModel || !ViewModel.IsHidden)
				&& description.Reads(ViewModel.Layer).Visible;

			Describe(description);
			// Stamped after Describe and before the commits, so every part and label committed in
			// this pass carries the new generation, and RemoveStale drops any that Describe left
			// out.
			_generation++;

			foreach (PartDescription part in description.Parts)
			{
				Commit(work, in part, shown);
			}

			foreach (LabelDescription label in description.Labels)
			{
				Commit(work, in label);
			}

			RemoveStale(work);
			UpdateReads(description);
		}
		finally
		{
			// Context.Description is shared, so it is always cleared and its hold check reset,
			// even when Describe throws.
			description.End();
		}
	}

	/// <inheritdoc />
	public void Cleanup()
	{
		// Queued rather than run at once, so it follows any describe work already in the queue.
		Context.Queue.Add(_id, "Cleanup", work =>
		{
			_cleanedUp = true;

			foreach (CommittedPart part in _parts.Values)
			{
				work.Remove(part.Handle);
			}

			foreach (CommittedLabel label in _labels.Values)
			{
				work.Remove(label.Handle);
			}

			_parts.Clear();
			_labels.Clear();
			_changes.Untrack(ViewModel, this, _read.Keys);
			_read.Clear();

			if (_pickId != 0)
			{
				Context.ReleasePickId(_pickId);
			}
		});
	}

	private void Commit(SceneWork work, in PartDescription part, bool shown)
	{
		CoordinateSystem lcs = ViewModel.LCS;
		Matrix44 transform = Matrix44.FromAxes(
			lcs.ToGlobal(part.Relative.Origin, true),
			lcs.ToGlobal(part.Relative.AxisX),
			lcs.ToGlobal(part.Relative.AxisY),
			lcs.ToGlobal(part.Relative.AxisZ));
		// A part is visible only while it is wanted and the whole representation is shown.
		bool visible = part.Wanted && shown;

		if (!_parts.TryGetValue(part.Id, out CommittedPart? committed))
		{
			// A new shape.
			Mesh? mesh = Lease(work, in part);

			if (mesh is null)
			{
				return;
			}

			// One pick id is taken for the first part that has a mesh and is shared by all
			// pickable parts. Zero means none has been taken.
			if (_pickId == 0)
			{
				_pickId = Context.NewPickId(ViewModel);
			}

			Instance instance = new(mesh, transform, part.Color, part.Categories)
			{
				Material = part.Material,
				MinimumPixelSize = part.Size.MinimumPixels,
				FadeBelowPixelSize = part.Size.FadeBelowPixels,
				PickId = PickIdOf(in part),
				Visible = visible,
				Transparent = part.Color.W < 1f,
			};

			_parts[part.Id] = new CommittedPart(work.Add(instance), instance, part.Key)
			{
				Generation = _generation,
			};

			Context.Counted(mesh);
			return;
		}

		// A matching key reuses the committed mesh without a new lease or build.
		Mesh? committedMesh = committed.Key == part.Key
			? committed.Instance.Mesh
			: Lease(work, in part);

		// An existing part whose changed key now builds an empty mesh returns without being
		// stamped, so RemoveStale removes it in this same pass.
		if (committedMesh is null)
		{
			return;
		}

		Instance next = committed.Instance with
		{
			Mesh = committedMesh,
			Transform = transform,
			Color = part.Color,
			Categories = part.Categories,
			Material = part.Material,
			MinimumPixelSize = part.Size.MinimumPixels,
			FadeBelowPixelSize = part.Size.FadeBelowPixels,
			PickId = PickIdOf(in part),
			Visible = visible,
			Transparent = part.Color.W < 1f,
		};

		if (next != committed.Instance)
		{
			work.Update(committed.Handle, next);
			committed.Instance = next;
			committed.Key = part.Key;
		}

		// Stamped even when nothing changed, so an unchanged part survives RemoveStale.
		committed.Generation = _generation;
	}

	private void Commit(SceneWork work, in LabelDescription label)
	{
		Point3D anchor = ViewModel.LCS.ToGlobal(label.Relative, true);

		if (!_labels.TryGetValue(label.Id, out CommittedLabel? committed))
		{
			Label created = new(Shape(in label), anchor, label.Categories)
			{
				Style = label.Style,
				Visible = label.Visible,
				Priority = label.Priority,
				Alignment = label.Alignment,
				Offset = label.Offset,
			};

			_labels[label.Id] = new CommittedLabel(work.Add(created), created, label.Text, label.Format)
			{
				Generation = _generation,
			};

			Context.CountedLabel();
			return;
		}

		// Text is shaped again only when its text or format changed.
		ShapedText text = committed.Text == label.Text && committed.Format == label.Format
			? committed.Label.Text
			: Shape(in label);

		Label next = committed.Label with
		{
			Text = text,
			Anchor = anchor,
			Categories = label.Categories,
			Style = label.Style,
			Visible = label.Visible,
			Priority = label.Priority,
			Alignment = label.Alignment,
			Offset = label.Offset,
		};

		if (next != committed.Label)
		{
			work.Update(committed.Handle, next);
			committed.Label = next;
			committed.Text = label.Text;
			committed.Format = label.Format;
		}

		committed.Generation = _generation;
	}

	private void RemoveStale(SceneWork work)
	{
		_stale.Clear();

		foreach ((int id, CommittedPart part) in _parts)
		{
			if (part.Generation != _generation)
			{
				work.Remove(part.Handle);
				_stale.Add(id);
			}
		}

		foreach (int id in _stale)
		{
			_parts.Remove(id);
		}

		// Part and label ids are separate, so the list is emptied before the labels are checked.
		_stale.Clear();

		foreach ((int id, CommittedLabel label) in _labels)
		{
			if (label.Generation != _generation)
			{
				work.Remove(label.Handle);
				_stale.Add(id);
			}
		}

		foreach (int id in _stale)
		{
			_labels.Remove(id);
		}
	}

	private void UpdateReads(Description description)
	{
		Dictionary<NotifyWithTracingBase, int> next = description.Read;

		foreach ((NotifyWithTracingBase viewModel, int generation) in next)
		{
			if (!_read.ContainsKey(viewModel))
			{
				// Only objects newly read are registered, with the change count seen while
				// describing. Objects still read stay registered as they were.
				_changes.Reads(viewModel, generation, this);
			}
		}

		foreach (NotifyWithTracingBase viewModel in _read.Keys)
		{
			if (!next.ContainsKey(viewModel))
			{
				_changes.Unreads(viewModel, this);
			}
		}

		// The old set becomes the description's buffer, and End clears it. So End must run after
		// this swap, or the new set would be emptied.
		description.Read = _read;
		_read = next;
	}

	private uint PickIdOf(in PartDescription part)
	{
		// Non-pickable parts get zero, the same value that means no pick id was taken.
		return part.Pickable ? _pickId : 0;
	}

	private Mesh? Lease(SceneWork work, in PartDescription part)
	{
		Func<MeshData> build = part.Build;

		MeshLease lease;

		try
		{
			lease = Context.Mesh(part.Key, () =>
			{
				MeshData? data = build();

				// Thrown inside the factory so Context.Mesh never returns an empty mesh. It is
				// caught below, and the part is skipped.
				if (data is null || data.Positions.Length == 0 || data.Indices.Length == 0)
				{
					throw new EmptyMeshException();
				}

				return data;
			});
		}
		catch (EmptyMeshException)
		{
			return null;
		}

		work.Hold(lease);
		return lease.Mesh;
	}

	private ShapedText Shape(in LabelDescription label)
	{
		return label.SharedText
			? Context.SharedText(label.Text, label.Format)
			: Context.Engine.ShapeText(label.Text, label.Format);
	}

	private sealed class CommittedPart
	{
		public CommittedPart(InstanceHandle handle, Instance instance, MeshKey key)
		{
			Handle = handle;
			Instance = instance;
			Key = key;
		}

		public InstanceHandle Handle { get; }
		public Instance Instance { get; set; }
		public MeshKey Key { get; set; }
		public int Generation { get; set; }
	}

	private sealed class CommittedLabel
	{
		public CommittedLabel(LabelHandle handle, Label label, string text, TextFormat format)
		{
			Handle = handle;
			Label = label;
			Text = text;
			Format = format;
		}

		public LabelHandle Handle { get; }
		public Label Label { get; set; }
		public string Text { get; set; }
		public TextFormat Format { get; set; }
		public int Generation { get; set; }
	}
}

/// <summary>
/// What <see cref="DescribedRendererBase{TViewModel}.Describe"/> collects to be drawn.
/// </summary>
/// <remarks>
/// A behaviour adds the parts and labels it wants on screen and reads everything they depend on.
/// A part whose id is committed with the same mesh key keeps its mesh rather than building it again.
/// </remarks>
public sealed class Description
{
	private static readonly Func<MeshData> Held = () =>
		throw new InvalidOperationException("The part holds its mesh already.");

	private static readonly Func<int, MeshKey, bool> NothingHeld = (_, _) => false;

	private Func<int, MeshKey, bool> _holds = NothingHeld;

	internal List<PartDescription> Parts { get; } = new();
	internal List<LabelDescription> Labels { get; } = new();
	internal Dictionary<NotifyWithTracingBase, int> Read { get; set; } = new(ReferenceEqualityComparer.Instance);

	internal Description()
	{
	}

	/// <summary>
	/// Records that drawing depends on <paramref name="shared"/>, and returns it.
	/// </summary>
	public T Reads<T>(T shared) where T : NotifyWithTracingBase
	{
		// TryAdd keeps the change count from the first read when one object is read several times.
		Read.TryAdd(shared, shared.ChangeCount);
		return shared;
	}

	/// <summary>
	/// Adds a part built from values captured once, rebuilt only while the committed part has a
	/// different <paramref name="key"/>.
	/// </summary>
	/// <remarks>
	/// <paramref name="relative"/> places it in the view-model's LCS. <paramref name="wanted"/> decides
	/// whether it is visible.
	/// </remarks>
	public void Part(int id, MeshKey key, Func<MeshData> build, CoordinateSystem relative,
		Vector4 color, CategoryMask categories, Material material, SizeOnScreen size,
		bool pickable, bool wanted)
	{
		Parts.Add(new PartDescription(id, key, build, relative, color, categories, material, size, pickable, wanted));
	}

	/// <summary>
	/// Adds a part whose mesh builds from captured <paramref name="inputs"/>.
	/// </summary>
	/// <remarks>
	/// While the committed part with this id already has the same <paramref name="key"/>, the mesh
	/// is not built again.
	/// </remarks>
	public void Part<TInputs>(int id, MeshKey key, TInputs inputs, Func<TInputs, MeshData> build,
		CoordinateSystem relative, Vector4 color, CategoryMask categories, Material material,
		SizeOnScreen size, bool pickable, bool wanted)
	{
		// When the committed part already has this key, Commit reuses its mesh and never calls
		// build. Held stands in for it and throws if it is ever called.
		Part(id, key,
			_holds(id, key) ? Held : Builder(inputs, build),
			relative, color, categories, material, size, pickable, wanted);
	}

	private static Func<MeshData> Builder<TInputs>(TInputs inputs, Func<TInputs, MeshData> build)
	{
		return () => build(inputs);
	}

	/// <summary>
	/// Adds a label at <paramref name="relative"/>, in the view-model's <c>LCS</c>. While
	/// <paramref name="sharedText"/> is <c>true</c>, one shaped copy of the text is shared.
	/// </summary>
	public void Label(int id, string text, TextFormat format, bool sharedText, Point3D relative,
		LabelStyle style, CategoryMask categories, bool visible, int priority = 0)
	{
		Label(id, text, format, sharedText, relative, style, categories,
			visible, priority, LabelAlignment.Right, Vector2.Zero);
	}

	/// <inheritdoc cref="Label(int,string,TextFormat,bool,Point3D,LabelStyle,CategoryMask,bool,int)"/>
	public void Label(int id, string text, TextFormat format, bool sharedText, Point3D relative,
		LabelStyle style, CategoryMask categories, bool visible, int priority,
		LabelAlignment alignment, Vector2 offset)
	{
		Labels.Add(new LabelDescription(id, text, format, sharedText, relative, style, categories,
			visible, priority, alignment, offset));
	}

	internal void Begin(Func<int, MeshKey, bool> holds)
	{
		_holds = holds;
	}

	internal void End()
	{
		Parts.Clear();
		Labels.Clear();
		Read.Clear();
		// Outside a describe pass, nothing counts as held, so every part gets its real builder.
		_holds = NothingHeld;
	}
}

/// <summary>
/// A part <see cref="Description.Part"/> adds.
/// </summary>
internal readonly record struct PartDescription(
	int Id,
	MeshKey Key,
	Func<MeshData> Build,
	CoordinateSystem Relative,
	Vector4 Color,
	CategoryMask Categories,
	Material Material,
	SizeOnScreen Size,
	bool Pickable,
	bool Wanted);

/// <summary>
/// Thrown while building a mesh that has no positions or no indices.
/// </summary>
internal sealed class EmptyMeshException : Exception
{
	public EmptyMeshException()
	{
	}
}
