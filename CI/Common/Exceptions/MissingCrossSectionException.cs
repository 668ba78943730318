using System;

namespace CI.Common.Exceptions
{
	/// <summary>Thrown when a member that is drawn or checked has no valid cross-section.</summary>
	public class MissingCrossSectionException : Exception
	{
		public MissingCrossSectionException(string message) : base(message)
		{
		}
	}
}
