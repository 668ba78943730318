/*
 * Represents the outcome of validating a value as a list of errors, where an empty list means
 * valid. ValidationError compares by message text. ValidationResult is built only through its
 * static members: the shared Valid instance, Invalid with one message or a non-empty list, and
 * Combine, which merges several results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.DataAccess
{
	/// <summary>
	/// One reason a value was refused.
	/// </summary>
	public sealed class ValidationError : IEquatable<ValidationError>
	{
		public string Message { get; }

		public ValidationError(string message)
		{
			// A null message becomes empty, so Message, Equals and GetHashCode never meet null.
			Message = message ?? string.Empty;
		}

		public bool Equals(ValidationError? other) => other is not null && other.Message == Message;

		public override bool Equals(object? obj) => Equals(obj as ValidationError);

		public override int GetHashCode() => Message.GetHashCode();

		public override string ToString() => Message;
	}

	/// <summary>
	/// Outcome of validating a value: valid, or invalid with its errors.
	/// </summary>
	public sealed class ValidationResult
	{
		public static readonly ValidationResult Valid = new ValidationResult(Array.Empty<ValidationError>());

		public IReadOnlyList<ValidationError> Errors { get; }

		public bool IsValid => Errors.Count == 0;

		private ValidationResult(IReadOnlyList<ValidationError> errors)
		{
			Errors = errors;
		}

		public static ValidationResult Invalid(string message)
		{
			return new ValidationResult(new[] { new ValidationError(message) });
		}

		public static ValidationResult Invalid(IEnumerable<ValidationError> errors)
		{
			Ensure.NotNull(errors, nameof(errors));
			List<ValidationError> list = errors.ToList();
			// Refusing an empty list keeps IsValid false for every result made by Invalid.
			if (list.Count == 0)
				throw new ArgumentException("An invalid result needs at least one error.", nameof(errors));
			return new ValidationResult(list);
		}

		/// <summary>
		/// All errors of all results; valid when none has errors.
		/// </summary>
		public static ValidationResult Combine(IEnumerable<ValidationResult?> results)
		{
			// Null results are skipped. Two results with one error each give one invalid result
			// with two errors, while all-valid input returns the shared Valid instance.
			List<ValidationError> errors = results.Where(x => x != null).SelectMany(x => x!.Errors).ToList();
			return errors.Count == 0 ? Valid : new ValidationResult(errors);
		}

		public override string ToString() => IsValid ? "Valid" : string.Join("; ", Errors);
	}
}
