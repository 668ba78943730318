using System.Collections.Concurrent;
using PrideZa.BimApiLink.Plugin;
using PrideZa.Plugin;

namespace CSiLink.Services
{
	/// <summary>
	/// The data streams the ETABS link serves the main application beside its model, kept by name. The
	/// data of a stream for the items asked for is written as one blob, which the hosting hands over in
	/// pieces.
	/// </summary>
	public class CsiBlobStorageProvider : IFeaDataStreams
	{
		private readonly ConcurrentDictionary<string, IFeaDataStream> _streams = new ConcurrentDictionary<string, IFeaDataStream>(StringComparer.Ordinal);

		public void Register(string name, IFeaDataStream stream) =>
			_streams[name] = stream ?? throw new ArgumentNullException(nameof(stream));

		public bool TryWrite(string name, List<BIMItemsGroup> items, Stream output)
		{
			if (name == null || !_streams.TryGetValue(name, out IFeaDataStream stream))
			{
				return false;
			}

			stream.Write(items ?? new List<BIMItemsGroup>(), output);
			return true;
		}
	}
}
