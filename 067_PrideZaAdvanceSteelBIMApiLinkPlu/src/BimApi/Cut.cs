using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Identifiers;
using SyneLin.OpenModel.Connection;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.BimApi
{
	/// <summary>
	/// A cut of one part by another, known by the handles of the parts (and of the weld that joins
	/// them); the parts are imported when read.
	/// </summary>
	public class Cut : BimLinkObject, IIdeaCut
	{
		public Cut(string id) => Id = id;

		public string Id { get; }

		public string Name => Id;

		public IIdeaPersistenceToken Token => new StringIdentifier<IIdeaCut>(Id);

		public string ModifiedObjectNo { get; set; }

		public string CuttingObjectNo { get; set; }

		public string WeldNo { get; set; }

		public IIdeaObject ModifiedObject => Get<IIdeaObjectConnectable>(ModifiedObjectNo);

		public IIdeaObject CuttingObject => Get<IIdeaObjectConnectable>(CuttingObjectNo);

		public IIdeaWeld Weld => WeldNo == null ? null : Get<IIdeaWeld>(WeldNo);

		/// <summary>Advance Steel cuts at the cutting part's face.</summary>
		public double Offset => 0;

		public IIdeaWeld FlangesWeld => null;

		public CutMethod CutMethod { get; set; }

		public CutOrientation CutOrientation { get; set; }

		public DistanceComparison DistanceComparison { get; set; }

		public CutPart CutPart { get; set; }

		public bool ExtendBeforeCut { get; set; }
	}
}
