using System;
using System.Runtime.CompilerServices;

namespace PrideZa.Common.Renderer.Adapter.Legacy
{
	/// <summary>
	/// One exception shape for every member this adapter does not carry, naming the member in the
	/// message.
	/// </summary>
	internal static class Unsupported
	{
		/// <summary>
		/// CallerMemberName fills in the calling property or method, so a bare call names it. The
		/// exception is returned rather than thrown, so callers write throw.
		/// </summary>
		public static NotSupportedException Member([CallerMemberName] string member = "")
			=> new NotSupportedException(member + " is not on IdeaRenderer yet.");
	}
}
