/*
 * Builds transaction IDs as the TaskIdent name, a '|' and the given name, and splits them back
 * into those two parts.
 */
using System;

using SyneLin.Common;

namespace SyneLin.UserDefinedForces.Service
{
    public class TaskTable
    {
        public static string TransactionID(TaskIdent task, string name)
        {
            return task.ToString() + "|" + name;
        }

        /// <summary>
        /// Enum.Parse throws if the first part is not a TaskIdent name, and c[1] throws if there is
        /// no '|'. Any parts after the second are dropped.
        /// </summary>
        public static Tuple<TaskIdent, string> TransactionDecode(string transID)
        {
            var c = transID.Split('|');

            return new Tuple<TaskIdent, string>((TaskIdent)Enum.Parse(typeof(TaskIdent), c[0]), c[1]);
        }
    }
}
