/*
 * Builds an internal surface load from an interchange one. Its region must resolve to a region;
 * the pressure components are copied as they are.
 */
using PrideZa.DataModel.Converters.Source.Geometry3D;
using PrideZa.DataModel.Source.Analytical;
using OldEntities = PrideZa.DataModel.Entity;
using RsModel = SyneLin.OpenModel;

namespace PrideZa.DataModel.Converters.Source.Analytical;

/// <summary>
/// Unlike the point load, this load carries only the three components Fx, Fy and Fz. No moment
/// components are copied.
/// </summary>
public class LoadOnSurfaceConverter : ModelItemConverter<RsModel.Loading.LoadOnSurface, RsModel.OpenElementId, LoadOnSurface, OldEntities>
{
	private readonly Region3DConverter _regionConverter;
	private readonly LoadCoordSystemConverter _coordSystemConverter;

	public LoadOnSurfaceConverter(Region3DConverter regionConverter, LoadCoordSystemConverter coordSystemConverter)
	{
		_regionConverter = regionConverter;
		_coordSystemConverter = coordSystemConverter;
	}

	protected override OldEntities ConvertInternal(IConverterContext<RsModel.OpenElementId, OldEntities> ctx, RsModel.OpenElementId obj, object? additionalData = null)
	{
		var source = (RsModel.Loading.LoadOnSurface)obj ?? throw new ArgumentNullException(nameof(obj));
		// The test fails for a null Region, a null Element or an element of another type. The
		// message then gives the type name, or "null" for both null cases.
		if (source.Region?.Element is not RsModel.Geometry3D.Region3D region)
		{
			throw new InvalidCastException($"{nameof(source.Region)}.Element is not a Region3D but {source.Region?.Element?.GetType().Name ?? "null"}.");
		}

		// Region is built by Region3DConverter directly rather than through ctx.Import. The
		// components are copied unchanged, so they read in the mapped CoordSystem.
		return new LoadOnSurface
		{
			Name = source.Name,
			Region = _regionConverter.Convert(region),
			CoordSystem = _coordSystemConverter.Convert(source.CoordSystem),
			Fx = source.Fx,
			Fy = source.Fy,
			Fz = source.Fz,
		};
	}
}
