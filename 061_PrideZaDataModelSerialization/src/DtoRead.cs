using System;

namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// Restore-time cast helpers for a DTO's children.
	/// </summary>
	/// <remarks>
	/// A cast to the wrong type is reported as a <see cref="DtoFormatException"/> naming the declaring
	/// type id, the member and the restored type, instead of surfacing as a downstream
	/// <see cref="InvalidCastException"/>.
	/// </remarks>
	public static class DtoRead
	{
		/// <summary>
		/// Restores the required child carried by <paramref name="dto"/> and narrows it to <typeparamref name="TValue"/>.
		/// A missing child is rejected as a <see cref="DtoFormatException"/>.
		/// </summary>
		public static TValue Value<TValue>(IDtoRestoreContext context, ValueDto dto, string typeId, string member)
		{
			// A missing child is rejected before the context is asked to restore anything.
			if (dto == null)
			{
				throw new DtoFormatException($"'{typeId}' is missing the required member '{member}'.");
			}

			// The message names the wire type id the child actually carries, as well as the
			// declaring type id and member.
			return Narrow<TValue>(context.ToValue(dto), dto.TypeId, typeId, member);
		}

		/// <summary>
		/// <see cref="Value{TValue}"/>, accepting an absent Dto, which restores to null.
		/// </summary>
		public static TValue? ValueOrNull<TValue>(IDtoRestoreContext context, ValueDto? dto, string typeId, string member)
			where TValue : class
		{
			// An absent Dto yields null without calling the context.
			return dto == null ? null : Narrow<TValue>(context.ToValue(dto), dto.TypeId, typeId, member);
		}

		/// <summary>
		/// Restores one entry of a list member; a null entry is rejected as a <see cref="DtoFormatException"/>.
		/// </summary>
		public static TValue Element<TValue>(IDtoRestoreContext context, ValueDto? dto, string typeId, string member, int index)
		{
			if (dto == null)
			{
				throw new DtoFormatException($"'{typeId}' member '{member}' has a null element at index {index}.");
			}

			// The member is reported with its index, so the message points at one entry, e.g.
			// "Loads[3]".
			return Narrow<TValue>(context.ToValue(dto), dto.TypeId, typeId, $"{member}[{index}]");
		}

		private static TValue Narrow<TValue>(object restored, string actualTypeId, string typeId, string member)
		{
			// A restored object of the wrong type stops here, rather than as an
			// InvalidCastException in the caller.
			if (restored is TValue narrowed)
			{
				return narrowed;
			}

			throw new DtoFormatException(
				$"'{typeId}' member '{member}' carries type id '{actualTypeId}', which restores to '{restored.GetType().Name}' "
				+ $"and does not fit '{typeof(TValue).Name}'.");
		}
	}
}
