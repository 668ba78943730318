/*
 * Marker output type with no properties, selecting plain-text responses.
 */
using System.ComponentModel;
using BH.oM.Base;

namespace BH.oM.Adapters.OpenAI.Output
{
    [Description("Plain-text model output. No response_format constraint is sent to the API.")]
    public class Text : IOutputType, IObject
    {
    }
}
