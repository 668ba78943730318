/*
 * Carries the adapter's settings as a BHoM object whose single property holds the credential
 * source.
 */
using BH.oM.Adapters.OpenAI.Authorization;
using BH.oM.Base;
using System.ComponentModel;

namespace BH.oM.Adapters.OpenAI
{
    [Description("Configuration object for the OpenAI adapter, containing information about authorization.")]
    public class AdapterConfig : IObject
    {
        /// <summary>
        /// Has no initialiser, so it is null until assigned.
        /// </summary>
        public virtual IAuthorizationSource Authorization { get; set; }
    }
}
