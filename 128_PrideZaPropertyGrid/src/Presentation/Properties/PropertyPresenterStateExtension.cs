/*
 * Maps a presenter state's value through a selector, producing a state of the new value type with
 * the same parameters and validation errors.
 */
using System;

using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Presentation.Properties
{
	public static class PropertyPresenterStateExtension
	{
		public static PropertyPresenterState<TOut> Select<TIn, TOut>(this PropertyPresenterState<TIn> state, Func<TIn, TOut> selector)
		{
			Ensure.NotNull(selector, nameof(selector));
			return state.WithPropertyValue(state.PropertyValue.Select<TIn, TOut>(selector));
		}
	}
}
