using System;
using System.Collections.Generic;

namespace PrideZa.Plugin
{
	/// <summary>
	/// Why a link refuses a request. The numbers are those of the hub's link error codes, which the
	/// refusal travels as.
	/// </summary>
	public enum LinkFailureCode
	{
		ProjectChanged = 1,
	}

	/// <summary>A refusal the link reports to the hub as a coded error rather than as a failure.</summary>
	public class LinkFailureException : Exception
	{
		public LinkFailureException(LinkFailureCode code, string message, IReadOnlyList<string> args = null, Exception exception = null)
			: base(message, exception)
		{
			Code = code;
			Args = args ?? new string[0];
		}

		public LinkFailureCode Code { get; }

		/// <summary>What the hub's message for the code names.</summary>
		public IReadOnlyList<string> Args { get; }
	}
}
