/*
 * Copies the X, Y and Z of an exchange-model vector into an internal vector, and maps a null
 * vector to the zero vector.
 */
namespace PrideZa.DataModel.Converters.Source.Geometry3D;

/// <summary>
/// Converter of <see cref="SyneLin.OpenModel.Geometry3D.Vector3D"/> to <see cref="PrideZa.DataModel.Common.Geometry3D.Vector3D"/>.
/// </summary>
public class Vector3DConverter : ISourceModelConverter<SyneLin.OpenModel.Geometry3D.Vector3D?, PrideZa.DataModel.Common.Geometry3D.Vector3D>
{
	public PrideZa.DataModel.Common.Geometry3D.Vector3D Convert(SyneLin.OpenModel.Geometry3D.Vector3D? source)
	{
		// A missing vector (an eccentricity not given, for example) is taken as no offset.
		return source == null
			? new PrideZa.DataModel.Common.Geometry3D.Vector3D(0, 0, 0)
			: new PrideZa.DataModel.Common.Geometry3D.Vector3D(source.X, source.Y, source.Z);
	}
}
