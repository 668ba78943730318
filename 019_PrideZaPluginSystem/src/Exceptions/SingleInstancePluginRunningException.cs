/*
 * Thrown when a single-instance plugin's lock file reservation cannot be taken.
 */
namespace PrideZa.PluginSystem.Exceptions;

public class SingleInstancePluginRunningException : Exception
{
    public SingleInstancePluginRunningException() { }
}
