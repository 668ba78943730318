using System;

namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// Why serialized data was refused.
	/// </summary>
	public enum DtoFormatCause
	{
		/// <summary>The data does not have the shape its type id and version declare.</summary>
		Malformed,

		/// <summary>The data carries a type id this build does not register.</summary>
		UnknownTypeId,

		/// <summary>The data carries a version above the one this build writes: a newer build wrote it.</summary>
		VersionAboveCurrent,
	}

	/// <summary>
	/// Serialized data that cannot be read into the model, with the <see cref="DtoFormatCause"/> it was refused for.
	/// </summary>
	public sealed class DtoFormatException : Exception
	{
		public DtoFormatException(string message)
			: this(DtoFormatCause.Malformed, message, null)
		{
		}

		public DtoFormatException(string message, Exception? innerException)
			: this(DtoFormatCause.Malformed, message, innerException)
		{
		}

		private DtoFormatException(DtoFormatCause cause, string message, Exception? innerException)
			: base(message, innerException)
		{
			Cause = cause;
		}

		public DtoFormatCause Cause { get; }

		/// <summary>
		/// The refusal of data for <paramref name="cause"/>.
		/// </summary>
		public static DtoFormatException Refusing(DtoFormatCause cause, string message)
		{
			return new DtoFormatException(cause, message, null);
		}
	}
}
