/*
 * Builds an internal point load from an interchange one. Its reference point must resolve to a
 * point; the force and moment components are copied as they are.
 */
using PrideZa.DataModel.Converters.Source.Geometry3D;
using PrideZa.DataModel.Source.Analytical;
using OldEntities = PrideZa.DataModel.Entity;
using RsModel = SyneLin.OpenModel;

namespace PrideZa.DataModel.Converters.Source.Analytical;

/// <summary>
/// Fx to Mz are copied without conversion, so they are only as meaningful as the CoordSystem mapped
/// alongside them. LoadCoordSystemConverter throws for any system other than Global or Local.
/// </summary>
public class LoadInPointConverter : ModelItemConverter<RsModel.Loading.LoadInPoint, RsModel.OpenElementId, LoadInPoint, OldEntities>
{
	private readonly Point3DConverter _pointConverter;
	private readonly LoadCoordSystemConverter _coordSystemConverter;

	public LoadInPointConverter(Point3DConverter pointConverter, LoadCoordSystemConverter coordSystemConverter)
	{
		_pointConverter = pointConverter;
		_coordSystemConverter = coordSystemConverter;
	}

	protected override OldEntities ConvertInternal(IConverterContext<RsModel.OpenElementId, OldEntities> ctx, RsModel.OpenElementId obj, object? additionalData = null)
	{
		var source = (RsModel.Loading.LoadInPoint)obj ?? throw new ArgumentNullException(nameof(obj));
		// The pattern test fails when ReferencePoint is null, when its Element is null, and when
		// the element is some other type. The message names the element's type, or gives "null"
		// for either null case.
		if (source.ReferencePoint?.Element is not RsModel.Geometry3D.Point3D point)
		{
			throw new InvalidCastException($"{nameof(source.ReferencePoint)}.Element is not a point but {source.ReferencePoint?.Element?.GetType().Name ?? "null"}.");
		}

		// Position comes from Point3DConverter directly, not from ctx.Import, which this
		// document's converters use for referenced elements such as load cases and cross-sections.
		return new LoadInPoint
		{
			Name = source.Name,
			Position = _pointConverter.Convert(point),
			CoordSystem = _coordSystemConverter.Convert(source.CoordSystem),
			Fx = source.Fx,
			Fy = source.Fy,
			Fz = source.Fz,
			Mx = source.Mx,
			My = source.My,
			Mz = source.Mz,
		};
	}
}
