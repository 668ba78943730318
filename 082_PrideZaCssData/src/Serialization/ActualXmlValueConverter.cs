using System;

namespace PrideZa.CssData.Serialization;

/// <summary>
/// Converter for values that simple perform conversion from and to string without any transformation of XML element.
/// </summary>
public static class ActualXmlValueConverter
{
	/// <summary>
	/// Creates a new value converter using provided write and read functions.
	/// </summary>
	public static IActualXmlValueConverter From<T>(Func<T, String> write, Func<String, T> read)
		where T : struct
	{
		// Exact type matches only: Nullable<T> is not accepted, so nullable properties of T are
		// left to the later converters.
		return new ActualXmlValueConverterStructWithDefault<T>(write, read);
	}

	private sealed class ActualXmlValueConverterStructWithDefault<T> : IActualXmlValueConverter
        where T : struct
	{
		private readonly Func<T, String> _write;
		private readonly Func<String, T> _read;

		/// <summary>
		/// Creates a new instance of <see cref="ActualXmlValueConverterStructWithDefault{T}"/> using provided write and read functions.
		/// </summary>
		public ActualXmlValueConverterStructWithDefault(Func<T, String> write, Func<String, T> read)
		{
			_write = write;
			_read = read;
		}

		/// <summary>
		/// Checks if type can be converted using this converter.
		/// </summary>
		public Boolean CanConvert(Type type)
		{
			// Exact match only, so typeof(T?) returns false here.
			return type == typeof(T);
		}

		/// <summary>
		/// Reads string and converts into resulting type.
		/// </summary>
		public Object? Read(Type superType, String? value)
		{
			// An empty element arrives as null, and null is returned without calling the read
			// function, so that function never receives null.
			if (value is null)
				return null;

			return _read((String)value);
		}

		/// <summary>
		/// Converts value to string.
		/// </summary>
		public String Write(Type superType, Object value)
		{
			return _write((T)value);
		}
	}
}
