using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.DataModel.Converters
{
	/// <summary>
	/// One conversion run. Each source item, identified by <c>getId</c>, is converted once: the
	/// target is written to the repository and recorded with its source, and every later import of the
	/// item returns that target. Items seeded beforehand are returned as they are and not written.
	/// </summary>
	/// <typeparam name="TSource">Common type of the source items.</typeparam>
	/// <typeparam name="TTarget">Common type of the target items.</typeparam>
	/// <typeparam name="TKey">Identity of a source item within the run.</typeparam>
	/// <typeparam name="TChoices">Type of the caller's value the converters read through
	/// <see cref="GetSourceModel"/>: the source model, or nothing.</typeparam>
	public class ConverterContext<TSource, TTarget, TKey, TChoices> : IConverterContext<TSource, TTarget>
	{
		/// <summary>A source item and the target it was converted to.</summary>
		public sealed record ConvertedPair(TSource Source, TTarget Target);

		private readonly IConverterProvider<TSource, TTarget> _converterProvider;
		private readonly IRepository _repository;
		private readonly Func<TSource, TKey> _getId;
		private readonly TChoices _choices;
		private readonly Func<TTarget, TSource, Guid?> _idOverrideResolver;
		private readonly object _notes;
		private readonly object _mapping;
		private readonly Dictionary<TKey, ConvertedPair> _processed = new Dictionary<TKey, ConvertedPair>();

		/// <param name="converterProvider">Converts the items.</param>
		/// <param name="repository">Receives every target converted in this run.</param>
		/// <param name="getId">Identity of a source item.</param>
		/// <param name="choices">The value <see cref="GetSourceModel"/> returns.</param>
		/// <param name="source">The context this one is opened from; its source model, notes and
		/// mapping stand where this one is given none.</param>
		/// <param name="idOverrideResolver">Gives the id a new target is written with, or null to keep its own.</param>
		/// <param name="notes">Collector of conversion notes, returned by <see cref="GetConversionNotes"/>.</param>
		/// <param name="mapping">Mapping of source items to library items, returned by <see cref="GetModelItemMapping"/>.</param>
		public ConverterContext(
			IConverterProvider<TSource, TTarget> converterProvider,
			IRepository repository,
			Func<TSource, TKey> getId,
			TChoices choices,
			IConverterContext<TSource, TTarget> source = null,
			Func<TTarget, TSource, Guid?> idOverrideResolver = null,
			object notes = null,
			object mapping = null)
		{
			ArgumentNullException.ThrowIfNull(converterProvider);
			ArgumentNullException.ThrowIfNull(getId);
			_converterProvider = converterProvider;
			_repository = repository;
			_getId = getId;
			_choices = choices;
			Parent = source;
			_idOverrideResolver = idOverrideResolver;
			_notes = notes;
			_mapping = mapping;
		}

		/// <inheritdoc/>
		public IConverterContext<TSource, TTarget> Parent { get; }

		/// <inheritdoc/>
		public T Import<T>(TSource obj, object additionalData = null)
		{
			if (obj == null)
			{
				return default;
			}

			TKey key = _getId(obj);
			if (_processed.TryGetValue(key, out ConvertedPair pair) && pair.Target is T converted)
			{
				return converted;
			}

			TTarget target = _converterProvider.CreateTarget(this, obj, typeof(T), additionalData, _idOverrideResolver);
			if (target == null)
			{
				return default;
			}

			Write(target);
			// The first target of an item stays its recorded one; an import of the same item as
			// another kind of target is returned but not recorded.
			_processed.TryAdd(key, new ConvertedPair(obj, target));
			if (target is T result)
			{
				return result;
			}

			throw new InvalidCastException($"The converter of '{obj.GetType().FullName}' created a '{target.GetType().FullName}', not a '{typeof(T).FullName}'.");
		}

		/// <inheritdoc/>
		public TTarget Import(TSource obj, object additionalData = null) => Import<TTarget>(obj, additionalData);

		/// <summary>
		/// Records <paramref name="target"/> as the target of <paramref name="source"/> without
		/// converting or writing it, so imports of the item return it.
		/// </summary>
		public void Seed(TSource source, TTarget target)
		{
			ArgumentNullException.ThrowIfNull(source);
			ArgumentNullException.ThrowIfNull(target);
			_processed[_getId(source)] = new ConvertedPair(source, target);
		}

		/// <inheritdoc/>
		public void UpdateTarget(TTarget target)
		{
			ArgumentNullException.ThrowIfNull(target);
			if (target is Entity entity)
			{
				foreach (KeyValuePair<TKey, ConvertedPair> entry in _processed.ToList())
				{
					if (entry.Value.Target is Entity recorded && recorded.Id == entity.Id)
					{
						_processed[entry.Key] = entry.Value with { Target = target };
					}
				}
			}

			Write(target);
		}

		/// <summary>
		/// Every source item of this run (seeded ones included) with its target, by item identity.
		/// </summary>
		public IReadOnlyDictionary<TKey, ConvertedPair> GetProcessedItemsMap() => _processed;

		/// <inheritdoc/>
		public object GetSourceModel() => (object)_choices ?? Parent?.GetSourceModel();

		/// <inheritdoc/>
		public object GetModelItemMapping() => _mapping ?? Parent?.GetModelItemMapping();

		/// <inheritdoc/>
		public object GetConversionNotes() => _notes ?? Parent?.GetConversionNotes();

		private void Write(TTarget target)
		{
			if (_repository != null && target is Entity entity)
			{
				_repository.Update(entity);
			}
		}
	}
}
