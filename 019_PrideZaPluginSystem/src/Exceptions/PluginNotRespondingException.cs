/*
 * Parameterless exception type with no message, inner exception or extra data.
 */
namespace PrideZa.PluginSystem.Exceptions;

public class PluginNotRespondingException : Exception
{
    public PluginNotRespondingException() { }
}
