using CI;
using CI.Geometry3D;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// The mortar joint between a base plate and the concrete block under it, as a plate of its own.
	/// </summary>
	public static class MortarJointGeometry
	{
		/// <summary>
		/// A plate of the contact's thickness with the base plate's outline, lying against the face of the base
		/// plate that looks toward the block (the side of the plate's Z axis the block's origin lies on; the
		/// negative side when it lies in the plate's plane). Null without a contact of positive thickness.
		/// </summary>
		public static Plate Create(IPlate basePlate, IConcreteBlock block, IBasePlateContact contact)
		{
			if (basePlate?.Geometry?.Outline == null || basePlate.LCS == null || block?.LCS == null || contact == null || contact.Thickness <= 0)
			{
				return null;
			}

			Vector3D normal = basePlate.LCS.AxisZ.Normalize;
			double side = GeomOperation.Subtract(block.LCS.Origin, basePlate.LCS.Origin) | normal;
			double sign = side > 0 && !side.IsZero() ? 1.0 : -1.0;
			Vector3D shift = normal * (sign * ((0.5 * basePlate.Thickness) + (0.5 * contact.Thickness)));

			var lcs = new Matrix44(basePlate.LCS);
			lcs.Origin = GeomOperation.Add(basePlate.LCS.Origin, shift);

			var geometry = new Region3D(basePlate.Geometry);
			GeomOperation.Move(geometry, shift);

			return new Plate
			{
				UniqueId = basePlate.UniqueId,
				Name = basePlate.Name,
				OperationId = basePlate.OperationId,
				Thickness = contact.Thickness,
				LCS = lcs,
				Geometry = geometry,
				OriginalGeometry = new Region3D(geometry),
				IsValidForAnalysis = false,
			};
		}
	}
}
