using System.Collections.Generic;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Result;

namespace PrideZa.Plugin
{
	/// <summary>
	/// One exported model as a link hands it over: the open model, its results and messages, and the
	/// items of the host it was made from, by their ids in the model.
	/// </summary>
	public class ModelBIM
	{
		public OpenModel Model { get; set; }

		public OpenModelResult Results { get; set; }

		public OpenMessages Messages { get; set; }

		public List<BIMItemId> Items { get; set; } = new List<BIMItemId>();

		/// <summary>What the export was asked for.</summary>
		public RequestedItemsType RequestedItems { get; set; }
	}
}
