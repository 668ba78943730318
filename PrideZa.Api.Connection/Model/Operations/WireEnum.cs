using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace PrideZa.Api.Connection.Model.Operations
{
	/// <summary>
	/// The name an enum value goes by on the wire: the <see cref="EnumMemberAttribute"/> value when the member
	/// has one, otherwise the member's own name (a value no member holds gives its number).
	/// </summary>
	public static class WireEnum
	{
		public static string Name<T>(T value) where T : struct, Enum
		{
			string memberName = value.ToString();
			FieldInfo field = typeof(T).GetField(memberName, BindingFlags.Public | BindingFlags.Static);
			EnumMemberAttribute attribute = field?.GetCustomAttribute<EnumMemberAttribute>();
			return attribute?.Value ?? memberName;
		}
	}
}
