/*
 * Marker output type with no properties; the class alone selects the output mode.
 */
using System.ComponentModel;
using BH.oM.Base;

namespace BH.oM.Adapters.OpenAI.Output
{
    [Description("JSON object output. The API is asked to return valid JSON, but no schema is enforced.")]
    public class JsonObject : IOutputType, IObject
    {
    }
}
