/*
 * Data-contract record with nine [DataMember] properties: strings, a bool and a DateTime.
 * DataContractSerializer writes and reads all of them, and [Serializable] also allows runtime
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace SyneLin.WsBasicTypes.Data
{

    [System.Serializable]
    [DataContract]
    public class VersionData
    {
		[DataMember]
		public string ID {  get; set; }

		[DataMember]
		public bool Is { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string From { get; set; }

		[DataMember]
		public string Vs { get; set; }

		[DataMember]
		public DateTime Date { get; set; }

		[DataMember]
		public string NALicenseType { get; set; }

		[DataMember]
		public string NAActivationType { get; set; }

		[DataMember]
		public string NALicenseCode { get; set; }
	}
}
