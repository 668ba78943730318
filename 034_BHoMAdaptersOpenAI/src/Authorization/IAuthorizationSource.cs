using System.ComponentModel;

namespace BH.oM.Adapters.OpenAI.Authorization
{
    /// <summary>
    /// Any credential source that AdapterConfig.Authorization can hold (ApiKey is one).
    /// </summary>
    [Description("Source of authorization credentials used by the OpenAI adapter in API calls.")]
    public interface IAuthorizationSource
    {
    }
}
