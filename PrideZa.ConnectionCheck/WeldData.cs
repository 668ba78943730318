using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck
{
	/// <summary>The welds of a connection that the weld checks look at, by weld unique id.</summary>
	public class WeldStructData
	{
		public WeldStructData()
		{
			ConnectionWelds = new Dictionary<int, IOpenWeld>();
		}

		public IDictionary<int, IOpenWeld> ConnectionWelds { get; set; }
	}

	/// <summary>The weld stresses the analysis found, by load case id.</summary>
	public class WeldLoadData
	{
		public WeldLoadData()
		{
			LoadCases = new Dictionary<int, string>();
			WeldResultValuesLoadCases = new Dictionary<int, WeldResultValues>();
		}

		/// <summary>Load case names by load case id.</summary>
		public IDictionary<int, string> LoadCases { get; set; }

		public IDictionary<int, WeldResultValues> WeldResultValuesLoadCases { get; set; }
	}

	/// <summary>The stresses of the welds' elements in one load case, by weld unique id.</summary>
	public class WeldResultValues
	{
		public WeldResultValues()
		{
			WeldStresses = new Dictionary<int, WeldStressValuesElements>();
		}

		public IDictionary<int, WeldStressValuesElements> WeldStresses { get; set; }
	}
}
