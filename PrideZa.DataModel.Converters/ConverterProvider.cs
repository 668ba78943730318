using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters
{
	/// <summary>
	/// The registry of the converters of one conversion. A source item goes to the converter whose
	/// source type is nearest to the item's runtime type (the type itself, then its base classes
	/// nearest first, then an interface it implements), among those whose target type fits the
	/// requested one (the same type, a type derived from it, or a base of it). Of equal candidates the
	/// first registered wins.
	/// </summary>
	public class ConverterProvider<TSource, TTarget> : IConverterProvider<TSource, TTarget>
	{
		private readonly List<IAbstractConverter<TSource, TTarget>> _converters = new List<IAbstractConverter<TSource, TTarget>>();

		private readonly Dictionary<(Type Source, Type Target), IAbstractConverter<TSource, TTarget>> _chosen =
			new Dictionary<(Type Source, Type Target), IAbstractConverter<TSource, TTarget>>();

		/// <summary>Adds the converters after those registered before, in the given order.</summary>
		public void RegisterConverters(IEnumerable<IAbstractConverter<TSource, TTarget>> converters)
		{
			ArgumentNullException.ThrowIfNull(converters);
			foreach (IAbstractConverter<TSource, TTarget> converter in converters)
			{
				ArgumentNullException.ThrowIfNull(converter, nameof(converters));
				_converters.Add(converter);
			}

			// A converter registered now may fit a pair better than the one chosen before.
			_chosen.Clear();
		}

		/// <summary>
		/// The converter for a source item of <paramref name="sourceType"/> asked for as
		/// <paramref name="targetType"/>, or null when none fits.
		/// </summary>
		public IAbstractConverter<TSource, TTarget> GetConverter(Type sourceType, Type targetType)
		{
			if (_chosen.TryGetValue((sourceType, targetType), out IAbstractConverter<TSource, TTarget> chosen))
			{
				return chosen;
			}

			int bestScore = int.MaxValue;
			foreach (IAbstractConverter<TSource, TTarget> converter in _converters)
			{
				int sourceDistance = SourceDistance(sourceType, converter.SourceType);
				int targetDistance = TargetDistance(targetType, converter.TargetType);
				if (sourceDistance < 0 || targetDistance < 0)
				{
					continue;
				}

				int score = sourceDistance * 4 + targetDistance;
				if (score < bestScore)
				{
					bestScore = score;
					chosen = converter;
				}
			}

			_chosen[(sourceType, targetType)] = chosen;
			return chosen;
		}

		/// <inheritdoc/>
		public TTarget CreateTarget(IConverterContext<TSource, TTarget> ctx, TSource source, Type targetType, object additionalData,
			Func<TTarget, TSource, Guid?> idOverrideResolver)
		{
			ArgumentNullException.ThrowIfNull(source);
			IAbstractConverter<TSource, TTarget> converter = GetConverter(source.GetType(), targetType)
				?? throw new NotSupportedException($"No converter is registered for '{source.GetType().FullName}' to '{targetType.FullName}'.");

			TTarget target = converter.Convert(ctx, source, additionalData);
			if (idOverrideResolver != null && target is Entity entity && idOverrideResolver(target, source) is Guid id && id != entity.Id)
			{
				target = (TTarget)(object)(entity with { Id = id });
			}

			return target;
		}

		/// <summary>
		/// 0 for the type itself, n for its n-th base class, a large value for an interface it
		/// implements, -1 when the converter does not take the type.
		/// </summary>
		private static int SourceDistance(Type itemType, Type converterSource)
		{
			if (!converterSource.IsAssignableFrom(itemType))
			{
				return -1;
			}

			int distance = 0;
			for (Type type = itemType; type != null; type = type.BaseType, distance++)
			{
				if (type == converterSource)
				{
					return distance;
				}
			}

			return 1000;
		}

		/// <summary>
		/// 0 for the requested type itself, 1 for a type derived from it, 2 for a base of it (the
		/// converter declares a general target and the import asks for what it creates), -1 otherwise.
		/// </summary>
		private static int TargetDistance(Type requested, Type converterTarget)
		{
			if (requested == converterTarget)
			{
				return 0;
			}

			if (requested.IsAssignableFrom(converterTarget))
			{
				return 1;
			}

			return converterTarget.IsAssignableFrom(requested) ? 2 : -1;
		}
	}
}
