/*
 * Parameterless exception that is thrown when a plugin process exits during startup.
 */
namespace PrideZa.PluginSystem.Exceptions;

public class PluginCrashedException : Exception
{
    public PluginCrashedException() { }
}
