namespace PrideZa.Connections.PresentationLogic.Scene
{
	using System;
	using System.Collections.Generic;

	using CI.Geometry3D;

	using ConModeler.ConnectionPlugIn;

	using SyneLin.Connections.Model;

	/// <summary>
	/// Places a clipping box in the coordinate system of the plate its size was read off, together with the plane of the box which turns towards the side of the viewport being rendered.
	/// </summary>
	public sealed class ClippingBoxSceneGeometry
	{
		/// <summary>A view whose horizontal component is below this is taken as looking straight up or down.</summary>
		private const double VerticalViewTolerance = 0.0001;
		/// <summary>
		/// Indices into Planes, whose order is right, back, front, left, top, bottom; reordering
		/// Planes means changing these.
		/// </summary>
		private const int BackPlaneIndex = 1;
		private const int FrontPlaneIndex = 2;

		private ClippingBoxSceneGeometry(IMatrix44 lcs, double left, double right, double bottom, double top, double back, double front, bool reverse)
		{
			this.Lcs = lcs;
			this.Left = left;
			this.Right = right;
			this.Bottom = bottom;
			this.Top = top;
			this.Back = back;
			this.Front = front;
			this.Reverse = reverse;
			// Corner i at the bottom lies directly below corner i + 4 at the top; the face
			// midpoints below depend on this order.
			this.Corners =
			[
				lcs.TransformToGCS(new Point3D(left, bottom, front)),
				lcs.TransformToGCS(new Point3D(right, bottom, front)),
				lcs.TransformToGCS(new Point3D(right, bottom, back)),
				lcs.TransformToGCS(new Point3D(left, bottom, back)),
				lcs.TransformToGCS(new Point3D(left, top, front)),
				lcs.TransformToGCS(new Point3D(right, top, front)),
				lcs.TransformToGCS(new Point3D(right, top, back)),
				lcs.TransformToGCS(new Point3D(left, top, back)),
			];

			Vector3D axisX = lcs.AxisX;
			Vector3D axisY = lcs.AxisY;
			Vector3D axisZ = lcs.AxisZ;
			// Each face is centred at the midpoint of two opposite corners of that face, such as
			// corners 1 and 6 for the right face. Its x axis points out of the box: the back face
			// uses -z because back is the smallest z.
			this.Planes =
			[
				new Matrix44(Midpoint(this.Corners[1], this.Corners[6]), axisX, axisY, axisZ),
				new Matrix44(Midpoint(this.Corners[3], this.Corners[6]), -axisZ, axisY, axisX),
				new Matrix44(Midpoint(this.Corners[0], this.Corners[5]), axisZ, axisY, -axisX),
				new Matrix44(Midpoint(this.Corners[0], this.Corners[7]), -axisX, axisY, -axisZ),
				new Matrix44(Midpoint(this.Corners[7], this.Corners[5]), axisY, -axisX, axisZ),
				new Matrix44(Midpoint(this.Corners[0], this.Corners[2]), -axisY, axisX, axisZ),
			];

			// A view from the front looks along the outward normal of the front face; Reverse
			// takes the back face's instead.
			this.ViewNormal = this.Planes[reverse ? BackPlaneIndex : FrontPlaneIndex].AxisX;
			this.ViewUp = GetViewUp(this.ViewNormal, axisY);
		}

		/// <summary>The coordinate system the box lies in.</summary>
		public IMatrix44 Lcs { get; }

		/// <summary>The smallest x of the box in <see cref="Lcs"/>.</summary>
		public double Left { get; }

		/// <summary>The largest x of the box in <see cref="Lcs"/>.</summary>
		public double Right { get; }

		/// <summary>The smallest y of the box in <see cref="Lcs"/>.</summary>
		public double Bottom { get; }

		/// <summary>The largest y of the box in <see cref="Lcs"/>.</summary>
		public double Top { get; }

		/// <summary>The smallest z of the box in <see cref="Lcs"/>.</summary>
		public double Back { get; }

		/// <summary>The largest z of the box in <see cref="Lcs"/>.</summary>
		public double Front { get; }

		/// <summary>Whether the box is viewed from its back rather than its front.</summary>
		public bool Reverse { get; }

		/// <summary>The eight corners of the box in the global coordinate system, the four at the bottom first, each four in the order left front, right front, right back, left back.</summary>
		public IReadOnlyList<IPoint3D> Corners { get; }

		/// <summary>The six faces of the box in the global coordinate system, in the order right, back, front, left, top, bottom, each placed in the middle of its face with its x axis pointing out of the box.</summary>
		public IReadOnlyList<IMatrix44> Planes { get; }

		/// <summary>The outward normal of the front face, or of the back face when <see cref="Reverse"/> is set.</summary>
		public Vector3D ViewNormal { get; }

		/// <summary>The up direction of a view along <see cref="ViewNormal"/>.</summary>
		public Vector3D ViewUp { get; }

		/// <summary>Whether <paramref name="point"/> is in the box, boundary included.</summary>
		public bool Contains(IPoint3D point)
		{
			// Tested in the box's own coordinates, so the box stays aligned with the plate's axes
			// however the plate lies globally.
			IPoint3D local = this.Lcs.TransformToLCS(point);
			return local.X >= this.Left && local.X <= this.Right &&
				local.Y >= this.Bottom && local.Y <= this.Top &&
				local.Z >= this.Back && local.Z <= this.Front;
		}

		/// <summary>Places a box around the boundary of the shape of <paramref name="plate"/> and its thickness, enlarged by the margins of <paramref name="box"/>.</summary>
		public static ClippingBoxSceneGeometry Create(IPlate plate, ClippingBoxData box)
		{
			// The axes are normalized so that local lengths equal global ones and the margins keep
			// their size.
			Matrix44 lcs = new Matrix44(plate.LCS.Origin, plate.LCS.AxisX.Normalize, plate.LCS.AxisY.Normalize);
			CI.GiCL2D.Rect2D boundary = plate.GetShape().MakeBoundary();
			// The box is centred on the plate's mid-plane. A thickness of 0.02 gives back -0.01
			// and front 0.01 before margins. Positive margins enlarge the box on every side.
			double frontFace = ((IWeldable)plate).Thickness * 0.5;
			return new ClippingBoxSceneGeometry(
				lcs,
				boundary.Left - box.Left,
				boundary.Right + box.Right,
				boundary.Bottom - box.Bottom,
				boundary.Top + box.Top,
				-frontFace - box.Back,
				frontFace + box.Front,
				box.Reverse);
		}

		/// <summary>Puts a box in a coordinate system.</summary>
		/// <param name="lcs">The coordinate system the box lies in.</param>
		/// <param name="left">The smallest x of the box in <paramref name="lcs"/>.</param>
		/// <param name="right">The largest x of the box in <paramref name="lcs"/>.</param>
		/// <param name="bottom">The smallest y of the box in <paramref name="lcs"/>.</param>
		/// <param name="top">The largest y of the box in <paramref name="lcs"/>.</param>
		/// <param name="back">The smallest z of the box in <paramref name="lcs"/>.</param>
		/// <param name="front">The largest z of the box in <paramref name="lcs"/>.</param>
		/// <param name="reverse">Whether the box is viewed from its back rather than its front.</param>
		public static ClippingBoxSceneGeometry Create(IMatrix44 lcs, double left, double right, double bottom, double top, double back, double front, bool reverse)
			=> new ClippingBoxSceneGeometry(lcs, left, right, bottom, top, back, front, reverse);

		/// <summary>
		/// The y axis of the box when the view looks straight up or down, otherwise the global vertical made perpendicular to the viewing direction.
		/// </summary>
		private static Vector3D GetViewUp(Vector3D viewNormal, Vector3D boxY)
		{
			// The length of the normal's projection onto the global XY plane. A normal of (0,0,1)
			// gives 0, where removing the normal from the vertical would leave a zero vector, so
			// the box's y axis is used.
			double horizontal = Math.Sqrt((viewNormal.DirectionX * viewNormal.DirectionX) + (viewNormal.DirectionY * viewNormal.DirectionY));
			if (horizontal < VerticalViewTolerance)
			{
				return boxY.Normalize;
			}

			// The vertical of the global coordinate system, with the component along the viewing direction taken out of it.
			Vector3D vertical = new Vector3D(0, 0, 1);
			// Valid as a projection only for a unit normal, which a face axis is here. A normal of
			// (0.6,0,0.8) gives (-0.48,0,0.36), normalized to (-0.8,0,0.6).
			return (vertical - (vertical | viewNormal) * viewNormal).Normalize;
		}

		/// <summary>The middle of the segment between the two points.</summary>
		private static Point3D Midpoint(IPoint3D p1, IPoint3D p2)
			=> new Point3D((p1.X + p2.X) * 0.5, (p1.Y + p2.Y) * 0.5, (p1.Z + p2.Z) * 0.5);
	}
}
