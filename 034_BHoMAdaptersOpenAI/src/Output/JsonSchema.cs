/*
 * Output type carrying two strings, a name and a schema, that together configure structured
 * output.
 */
using System.ComponentModel;
using BH.oM.Base;

namespace BH.oM.Adapters.OpenAI.Output
{
    [Description("Structured JSON output with a strict JSON Schema. The API validates the response against Schema.")]
    public class JsonSchema : IOutputType, IObject
    {
        /// <summary>
        /// Has no initialiser, so it starts null.
        /// </summary>
        [Description("Identifier for the JSON Schema in the API request. Required by OpenAI when using json_schema mode. " +
        "Use a descriptive name when several schemas exist in one integration; otherwise leave null and the adapter supplies a default.")]
        public virtual string Name { get; set; }

        /// <summary>
        /// Also starts null; it holds text, not a parsed object.
        /// </summary>
        [Description("JSON Schema describing the expected response shape, serialised as a JSON string.")]
        public virtual string Schema { get; set; }
    }
}
