/*
 * Defines a callback type taking a negative volume, connection plates and a mutable dimension
 * list.
 */
using SyneLin.Connections;
using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace PrideZa.SteelCommon.Scene3D.Dimensions
{
	public delegate void NegativeVolumeDimensions(INegativeVolumeParam negativeVolume, IEnumerable<IConnectionPart> plates, List<ConnectionDimension> dimensions);
}
