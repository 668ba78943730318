/*
 * Supplies a credential as one string and implements IAuthorizationSource, so it can be assigned
 * to AdapterConfig.Authorization.
 */
using BH.oM.Base;
using System.ComponentModel;

namespace BH.oM.Adapters.OpenAI.Authorization
{
    [Description("An API key object, used as a source of authorization credentials in API calls.")]
    public class ApiKey : IAuthorizationSource, IObject
    {
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        [Description("The API key string used for authorization.")]
        public virtual string Key { get; set; } = "";
    }
}
