using System;

namespace PrideZa.Diagnostics.Core
{
	/// <summary>
	/// The level at which a method of an <see cref="IIdeaStructuredLogger"/> interface logs its event.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public sealed class IdeaLogAttribute : Attribute
	{
		public IdeaLogAttribute(LogLevel level)
		{
			Level = level;
		}

		public LogLevel Level { get; }
	}
}
