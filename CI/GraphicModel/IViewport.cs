using System;
using CI.Geometry3D;

namespace CI.GraphicModel
{
	/// <summary>The camera and display settings of a 3D viewport that pictures are drawn in.</summary>
	public partial interface IViewport
	{
		CameraProjection CameraProjectionType { get; set; }

		DisplayTypeMode DisplayTypeMode { get; set; }

		ViewType TypeOfView { get; set; }

		double CameraDistance { get; set; }

		/// <summary>The camera rotation as a quaternion (X, Y, Z, W).</summary>
		Tuple<double, double, double, double> CameraRotation { get; set; }

		IPoint3D CameraLocation { get; set; }

		IPoint3D CameraTarget { get; set; }

		double ZoomFactor { get; set; }

		/// <summary>Width and height of the viewport in pixels.</summary>
		int Width { get; }

		int Height { get; }

		/// <summary>Draws hidden lines in one colour.</summary>
		void HiddenLinesSingleColor();

		/// <summary>Draws hidden lines in the colours of their entities.</summary>
		void HiddenLinesEntityColor();

		void HideCoordinateSymbol();

		/// <summary>Zooms so the whole model fits the viewport.</summary>
		void ZoomFit();
	}
}
