/*
 * Argument guards: null references and valueless nullables throw ArgumentNullException, while
 * empty strings and collections throw ArgumentException.
 */
using System;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.Utils
{
	/// <summary>
	/// Argument guards used across the grid.
	/// </summary>
	public static class Ensure
	{
		public static void NotNull<T>(T? value, string name) where T : class
		{
			if (value is null)
				throw new ArgumentNullException(name);
		}

		/// <summary>
		/// Overload for nullable structs: int? x = null throws, as a null reference would.
		/// </summary>
		public static void NotNull<T>(T? value, string name) where T : struct
		{
			if (!value.HasValue)
				throw new ArgumentNullException(name);
		}

		public static void NotEmpty(string? value, string name)
		{
			if (value is null)
				throw new ArgumentNullException(name);
			// Whitespace-only text is not empty and passes.
			if (value.Length == 0)
				throw new ArgumentException("Value cannot be empty.", name);
		}

		public static void NotEmpty<T>(IReadOnlyCollection<T>? value, string name)
		{
			if (value is null)
				throw new ArgumentNullException(name);
			// Only the count is checked; null items pass.
			if (value.Count == 0)
				throw new ArgumentException("Collection cannot be empty.", name);
		}
	}
}
