using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Identifiers;

namespace PrideZa.CSiLink.BimApi
{
	/// <summary>A frame object of ETABS as a member; its internal forces come through the link's results importer of this type.</summary>
	public class Member1D : IdeaMember1D
	{
		public Member1D(string frameName)
			: base(new StringIdentifier<IIdeaMember1D>(frameName))
		{
		}

		/// <summary>The unique name of the frame object in ETABS.</summary>
		public string FrameName => ((StringIdentifier<IIdeaMember1D>)Identifier).Id;
	}
}
