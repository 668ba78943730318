namespace PrideZa.Connections.PresentationLogic.Scene
{
	using System;

	using CI.GraphicModel;
	using CI.Geometry3D;

	/// <summary>
	/// Places the arrow of a bolt force at the bolt and the value of the force next to it.
	/// </summary>
	public static class ConnectionBoltForceGeometry
	{
		/// <summary>The arrow of the largest force is this long.</summary>
		private const double LongestArrow = 0.15;

		/// <summary>The value is drawn this multiple of the length of its arrow away from the bolt, along the arrow.</summary>
		private const double LabelDistance = 1.3;

		/// <summary>
		/// One converter shared by all labels; it formats the force in the current UI culture.
		/// </summary>
		private static readonly System.Windows.Data.IValueConverter ForceValueConverter = new CI.Common.UnitConverters.ForceConverter();

		/// <summary>Puts an arrow of a force in the place of the bolt, the length of which is proportional to the force divided by the largest force among all bolts.</summary>
		public static ConnectionLoadGlyph CreateGlyph(ConnectionBoltForce force, double maxFx)
		{
			// The arrow is scaled as 0.15 × |Fx| / maxFx. A force of 40 with a largest force of 80
			// gives 0.075.
			Matrix44 frame = GetArrowFrame(force);
			double length = GetLength(force, maxFx);
			return new ConnectionLoadGlyph(
				ConnectionLoadGlyphType.BoltForceArrow,
				ToScene(frame.Origin),
				ToScene(frame.AxisX) * length,
				ToScene(frame.AxisY) * length,
				ToScene(frame.AxisZ) * length);
		}

		/// <summary>Puts the value of a force next to its arrow.</summary>
		public static ConnectionLoadLabel CreateLabel(ConnectionBoltForce force, double maxFx)
		{
			Matrix44 frame = GetArrowFrame(force);
			// The label sits 1.3 arrow lengths along the arrow's x axis, such as 0.0975 for an
			// arrow of 0.075.
			IPoint3D position = frame.TransformToGCS(new Point3D(LabelDistance * GetLength(force, maxFx), 0, 0));
			string value = ForceValueConverter.Convert(force.Fx, typeof(string), null, System.Globalization.CultureInfo.CurrentUICulture).ToString();
			return new ConnectionLoadLabel(force.Label + ": " + value, ToScene(position));
		}

		/// <summary>The frame of the bolt, turned half around its y axis for a negative force.</summary>
		private static Matrix44 GetArrowFrame(ConnectionBoltForce force)
		{
			Matrix44 frame = new Matrix44(force.Frame);
			if (force.Fx < 0)
			{
				// A half turn about y reverses the x axis, so a negative force points the other
				// way while its length still uses |Fx|.
				frame.Rotate(Math.PI, force.Frame.AxisY);
			}

			return frame;
		}

		private static double GetLength(ConnectionBoltForce force, double maxFx)
			=> LongestArrow * Math.Abs(force.Fx) / maxFx;

		private static PrideZa.Geometry.Point3D ToScene(IPoint3D point)
			=> new PrideZa.Geometry.Point3D(point.X, point.Y, point.Z);

		private static PrideZa.Geometry.Vector3D ToScene(Vector3D vector)
			=> new PrideZa.Geometry.Vector3D(vector.DirectionX, vector.DirectionY, vector.DirectionZ);
	}
}
