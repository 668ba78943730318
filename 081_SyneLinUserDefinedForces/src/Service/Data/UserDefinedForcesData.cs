using System.Runtime.Serialization;

namespace SyneLin.UserDefinedForces.Service.Data
{
    /// <summary>A load case the user gives forces for; a record of the data recorder ("LoadCases").</summary>
    [DataContract]
    public class LoadCaseData
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    /// <summary>
    /// Internal forces the user gives at a position of a member in a load case; a record of the
    /// data recorder ("UserForces"). Forces in N, moments in N·m, the position relative (0 at the
    /// member's start, 1 at its end).
    /// </summary>
    [DataContract]
    public class UserDefinedForcesDataItem
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int LoadCaseId { get; set; }

        [DataMember]
        public int MemberId { get; set; }

        [DataMember]
        public double Position { get; set; }

        [DataMember]
        public double N { get; set; }

        [DataMember]
        public double Vy { get; set; }

        [DataMember]
        public double Vz { get; set; }

        [DataMember]
        public double Mx { get; set; }

        [DataMember]
        public double My { get; set; }

        [DataMember]
        public double Mz { get; set; }
    }
}
