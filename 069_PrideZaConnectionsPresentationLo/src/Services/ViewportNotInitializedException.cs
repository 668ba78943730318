/*
 * Exception for using a viewport before it is set up. The parameterless form supplies a default
 * message.
 */
using System;

namespace PrideZa.Connections.PresentationLogic.Services;

public class ViewportNotInitializedException : Exception
{
	public ViewportNotInitializedException()
		: base("The Viewport is not initialized.")
	{
	}

	public ViewportNotInitializedException(string message)
		: base(message)
	{
	}

	public ViewportNotInitializedException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
