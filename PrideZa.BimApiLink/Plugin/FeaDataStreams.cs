using PrideZa.Plugin;

namespace PrideZa.BimApiLink.Plugin
{
	/// <summary>
	/// The data an FEA link serves the main application beside its model, each under a name (the
	/// reactions on its members, the forces along them, ...), for the items the main application names.
	/// </summary>
	public interface IFeaDataStreams
	{
		/// <summary>Serves the stream under the name; a stream registered again under a name replaces the one before.</summary>
		void Register(string name, IFeaDataStream stream);

		/// <summary>Writes what the stream of the name gives for the items; false when no stream has the name.</summary>
		bool TryWrite(string name, List<BIMItemsGroup> items, Stream output);
	}

	/// <summary>One stream of data: it writes its data of the items to the output.</summary>
	public interface IFeaDataStream
	{
		void Write(List<BIMItemsGroup> items, Stream output);
	}
}
