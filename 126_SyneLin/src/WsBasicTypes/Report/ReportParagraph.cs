/*
 * Data contract holding one ID string. A newly constructed instance reads ID as empty rather than
 * null, and the debugger display shows that ID.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SyneLin.WsBasicTypes.Report
{
    [System.Serializable]
    [DebuggerDisplay("{ID}")]
    [DataContract]
    public class ReportParagraph
    {
        [DataMember]
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        private String myID = string.Empty;
    };
}
