using System.ComponentModel;

namespace BH.oM.Adapters.OpenAI.Output
{
    /// <summary>
    /// Common type of the reply-format choices: Text, JsonObject and JsonSchema.
    /// </summary>
    [Description("Format the model reply is requested in.")]
    public interface IOutputType
    {
    }
}
