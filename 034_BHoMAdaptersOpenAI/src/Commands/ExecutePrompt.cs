/*
 * Packages a chat request as an adapter command: one system message plus the user and assistant
 * turns, held in two lists read oldest first.
 */
using BH.oM.Adapter;
using BH.oM.Base;
using System.Collections.Generic;
using System.ComponentModel;

namespace BH.oM.Adapters.OpenAI.Commands
{
    [Description("Command to execute a prompt with a system and user message. Allows for continuous chats by providing previous messages and responses to User and Assistant, respectively.")]
    public class ExecutePrompt : IExecuteCommand, IObject
    {
        /// <summary>
        /// Starts empty rather than null, like both lists below.
        /// </summary>
        [Description("System message to be used in the prompt execution.")]
        public virtual string System { get; set; } = "";

        /// <summary>
        /// For example, a follow-up asked after one reply is User = [q1, q2] with Assistant = [a1].
        /// </summary>
        [Description("User messages within chat thread, from oldest to the latest, should always be one more than Assistant.")]
        public virtual List<string> User { get; set; } = new List<string>();

        [Description("LLM responses within chat thread, from oldest to the latest, should always be one less than User.")]
        public virtual List<string> Assistant { get; set; } = new List<string>();
    }
}
