/*
 * Maps a hub contract country code to the OpenModel country code through fixed numeric casts.
 */
using ModelsOpenModel = SyneLin.OpenModel.CountryCode;
using HubCode = PrideZa.BimLinkHub.Contracts.CountryCode;

namespace PrideZa.BimLinkHub.LinkClient
{
    public static class HubCountryCode
    {
        public static ModelsOpenModel ToOpenModel(HubCode countryCode)
        {
            switch (countryCode)
            {
                case HubCode.Cen: return (ModelsOpenModel)8;
                case HubCode.Gb: return (ModelsOpenModel)9;
                case HubCode.NlPe: return (ModelsOpenModel)10;
                case HubCode.NlRb: return (ModelsOpenModel)11;
                case HubCode.NlWtb: return (ModelsOpenModel)12;
                case HubCode.Fr: return (ModelsOpenModel)5;
                case HubCode.SeEks: return (ModelsOpenModel)13;
                // Any code not listed above, including enum values added later, falls back to the
                // value 1.
                default: return (ModelsOpenModel)1;
            }
        } // end function ToOpenModel
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
