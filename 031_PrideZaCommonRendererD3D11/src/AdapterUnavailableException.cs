namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Thrown when the adapter a device must be recreated on cannot create one.
/// </summary>
internal sealed class AdapterUnavailableException : Exception
{
    /// <summary>
    /// Only a message is kept: no inner exception or result code.
    /// </summary>
    public AdapterUnavailableException(string message)
        : base(message)
    {
    }
}
