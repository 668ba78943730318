/*
 * Turns the internal forces at a connected beam end into arrow glyphs and value labels placed in
 * scene coordinates. CreateGlyphs and CreateLabels both take their components from
 * GetDrawnComponents in the order N, Qy, Qz, Mx, My, Mz, so the i-th label belongs to the i-th
 * glyph. Each builder starts from a presentation matrix that is half-turned when the end is
 * inverted. It then picks the orientation and offset from the value's sign and converts the
 * results into scene points and vectors. Glyph size depends only on the sign of a value, not on
 * its magnitude. GetAnchor separately shifts a reference-line point along the beam's local X axis.
 */
using CI;
using CI.Common.UnitConverters;
using CI.Geometry3D;
using GALVENO.Results;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Point3D = CI.Geometry3D.Point3D;
using Vector3D = CI.Geometry3D.Vector3D;

namespace PrideZa.Connections.PresentationLogic.Scene;

/// <summary>
/// Computes the geometry of load glyphs and labels at connected beam ends.
/// </summary>
public static class ConnectionLoadGeometry
{
	/// <summary>
	/// Distance that GetAnchor moves the anchor along local X, forwards or backwards.
	/// </summary>
	private const double AnchorOffset = 0.03;
	/// <summary>
	/// Fixed glyph magnitude; GetSignedSize keeps only the value's sign, so 5 and 5000 draw the
	/// same arrow.
	/// </summary>
	private const double ArrowSize = 0.15;
	private const double AxialArrowLength = 0.66;
	private const double FlatArrowScale = 0.7;
	private const double MomentLabelAngle = Math.PI / 8;
	/// <summary>
	/// The converters turn raw values into label text in the current culture.
	/// </summary>
	private static readonly IValueConverter ForceValueConverter = new ForceConverter();
	private static readonly IValueConverter MomentValueConverter = new BendMomentConverter();

	/// <summary>
	/// Get anchor in LCS.
	/// </summary>
	/// <param name="beam">Connected beam.</param>
	/// <param name="position">Position index.</param>
	public static IPoint3D GetAnchor(IConnectedBeam beam, int position)
	{
		IList<IPoint3D> referenceLinePoints = GeomOperation.GetPolylinePoints(beam.ReferenceLine);
		// The default anchor is the last reference-line point.
		IPoint3D point = referenceLinePoints[^1];

		if (ConnectedBeamTools.IsConnectedByEndPoint(beam))
		{
			// Ends connected by their end point are pulled back 0.03 against local X.
			return Offset(beam.LCS, point, -AnchorOffset);
		}

		if (position != 0)
		{
			return Offset(beam.LCS, point, AnchorOffset);
		}

		// Reached only for position 0 on a beam not connected by its end point; the start point is
		// used instead, also pulled back.
		IPoint3D startPoint = referenceLinePoints[0];
		return Offset(beam.LCS, startPoint, -AnchorOffset);
	}

	/// <summary>
	/// Creates all graphical elements in order N, Qy, Qz, Mx, My, Mz.
	/// </summary>
	/// <param name="frame">Connected beam LCS.</param>
	/// <param name="inverted">Inverted relation to axes.</param>
	/// <param name="endBehaviour">Connection behaviour of the beam end.</param>
	/// <param name="force">Internal force data.</param>
	public static IReadOnlyList<ConnectionLoadGlyph> CreateGlyphs(
		IMatrix44 frame,
		bool inverted,
		BeamSegmentEndFlags endBehaviour,
		InternalForceOnSegmentData force)
	{
		// Moments become circular arrows, N becomes an axial arrow, and Qy or Qz become flat
		// arrows.
		return GetDrawnComponents(endBehaviour, force)
			.Select(component => component.IsMoment
				? CreateMomentArrow(frame, inverted, component.Axis, component.Value)
				: component.Axis == Axis.X
					? CreateAxialArrow(frame, inverted, component.Value)
					: CreateShearArrow(frame, inverted, component.Axis, component.Value))
			.ToList();
	}

	/// <summary>
	/// Creates the value labels of the drawn internal force components.
	/// </summary>
	/// <param name="frame">Connected beam LCS.</param>
	/// <param name="inverted">Inverted relation to axes.</param>
	/// <param name="endBehaviour">Connection behaviour of the beam end.</param>
	/// <param name="force">Internal force data.</param>
	public static IReadOnlyList<ConnectionLoadLabel> CreateLabels(
		IMatrix44 frame,
		bool inverted,
		BeamSegmentEndFlags endBehaviour,
		InternalForceOnSegmentData force)
	{
		return GetDrawnComponents(endBehaviour, force)
			.Select(component => component.IsMoment
				? CreateMomentLabel(frame, inverted, component.Axis, component.Value)
				: CreateForceLabel(frame, inverted, component.Axis, component.Value))
			.ToList();
	}

	/// <summary>
	/// Components the end behaviour blocks are set to zero and then dropped together with values
	/// within 1e-10 of zero. Example: N = 5, Qy = 1e-12 and everything else blocked yields only N.
	/// A fully released end yields empty glyph and label lists.
	/// </summary>
	private static IEnumerable<Component> GetDrawnComponents(
		BeamSegmentEndFlags endBehaviour,
		InternalForceOnSegmentData force)
	{
		return new[]
		{
			new Component(Axis.X, false,
				endBehaviour.AllowsInternalForce(InternalForces1D.N) ? force.N : 0d),
			new Component(Axis.Y, false,
				endBehaviour.AllowsInternalForce(InternalForces1D.Qy) ? force.Qy : 0d),
			new Component(Axis.Z, false,
				endBehaviour.AllowsInternalForce(InternalForces1D.Qz) ? force.Qz : 0d),
			new Component(Axis.X, true,
				endBehaviour.AllowsInternalForce(InternalForces1D.Mx) ? force.Mx : 0d),
			new Component(Axis.Y, true,
				endBehaviour.AllowsInternalForce(InternalForces1D.My) ? force.My : 0d),
			new Component(Axis.Z, true,
				endBehaviour.AllowsInternalForce(InternalForces1D.Mz) ? force.Mz : 0d)
		}.Where(component => !component.Value.IsEqual(0d, 1e-10));
	}

	/// <summary>
	/// The same axis appears twice, once as a force and once as a moment, so IsMoment tells them
	/// apart.
	/// </summary>
	private readonly record struct Component(Axis Axis, bool IsMoment, double Value);

	private enum Axis
	{
		X,
		Y,
		Z
	}

	/// <summary>
	/// Transforming (distance, 0, 0) and subtracting the origin cancels the frame's translation and
	/// leaves only the local X direction scaled by distance.
	/// </summary>
	private static IPoint3D Offset(IMatrix44 lcs, IPoint3D point, double distance)
	{
		IPoint3D localTarget = lcs.TransformToGCS(new Point3D(distance, 0, 0));
		Vector3D delta = GeomOperation.Subtract(localTarget, lcs.Origin);
		return GeomOperation.Add(point, delta);
	}

	private static ConnectionLoadGlyph CreateAxialArrow(IMatrix44 frame, bool inverted, double value)
	{
		Matrix44 lcs = GetPresentationMatrix(frame, inverted);
		Matrix44 glyphMatrix = new(lcs);
		IPoint3D startPoint = glyphMatrix.Origin;
		double signedSize = GetSignedSize(value);
		// Length is always 0.15 × 0.66 = 0.099, whatever the sign.
		double length = Math.Abs(signedSize * AxialArrowLength);
		// The presentation matrix already reversed X, so the sign is flipped to keep the arrow
		// pointing the physical way.
		if (inverted)
		{
			signedSize *= -1d;
		}

		Vector3D localMove = new(0.001 + signedSize * 0.5, 0, 0);
		// Negative example: signedSize −0.15 moves the arrow 0.151 out along X and half-turns it
		// about Y, so it points back toward the beam end.
		if (Math.Sign(signedSize) < 0)
		{
			localMove = new Vector3D(0.001 + Math.Abs(signedSize), 0, 0);
			glyphMatrix.Rotate(Math.PI, lcs.AxisY);
		}

		IPoint3D insertPoint = GeomOperation.Add(startPoint, lcs.TransformToGCS(localMove));
		return new ConnectionLoadGlyph(
			ConnectionLoadGlyphType.AxialArrow,
			ToScene(insertPoint),
			ToScene(glyphMatrix.AxisX) * length,
			ToScene(glyphMatrix.AxisY) * length,
			ToScene(glyphMatrix.AxisZ) * length);
	}

	private static ConnectionLoadGlyph CreateShearArrow(
		IMatrix44 frame,
		bool inverted,
		Axis axis,
		double value)
	{
		Matrix44 lcs = GetPresentationMatrix(frame, inverted);
		Matrix44 glyphMatrix = new(lcs);
		double signedSize = GetSignedSize(value);

		Vector3D localMove;
		if (axis == Axis.Y)
		{
			if (inverted)
			{
				signedSize *= -1d;
			}

			// A Y shear is laid flat by a quarter-turn about X and moved 0.0525 (0.15 × 0.5 × 0.7)
			// along Y.
			glyphMatrix.Rotate(-Math.PI / 2, lcs.AxisX);
			localMove = new Vector3D(0.001, signedSize * 0.5 * FlatArrowScale, 0);
		}
		else
		{
			// A Z shear ignores inversion; it is pushed 0.0015 out along X and moved ±0.0525 along
			// Z.
			localMove = new Vector3D(
				0.001 + 0.01 * Math.Abs(signedSize),
				0,
				signedSize * 0.5 * FlatArrowScale);
		}

		// The scale is signed (±0.105), so a negative value mirrors the block instead of rotating
		// it.
		double sceneScale = signedSize * FlatArrowScale;
		return CreateBlockGlyph(
			ConnectionLoadGlyphType.FlatArrow,
			glyphMatrix,
			new Vector3D(sceneScale, sceneScale, sceneScale),
			Insert(lcs, localMove));
	}

	private static ConnectionLoadGlyph CreateMomentArrow(
			IMatrix44 frame,
			bool inverted,
			Axis axis,
			double value)
	{
		Matrix44 lcs = GetPresentationMatrix(frame, inverted);
		double signedSize = GetSignedSize(value);
		double diameterAbs = Math.Abs(signedSize);
		Matrix44 glyphMatrix = new(lcs);
		// Only the Z-moment case reads this vector, to decide an extra flip.
		Vector3D localGcsZ = new Matrix44(lcs.Origin, lcs.AxisX, lcs.AxisY).TransformToLCS(lcs.AxisZ);

		switch (axis)
		{
			case Axis.X:
				glyphMatrix.Rotate(Math.PI / 2, lcs.AxisY);
				if (inverted)
				{
					signedSize *= -1d;
				}

				if (Math.Sign(signedSize) < 0)
				{
					glyphMatrix.Rotate(Math.PI, lcs.AxisY);
				}

				break;
			case Axis.Y:
				glyphMatrix.Rotate(-Math.PI / 2, lcs.AxisX);
				glyphMatrix.Rotate(Math.PI, lcs.AxisY);
				if (inverted)
				{
					signedSize *= -1d;
				}

				if (Math.Sign(signedSize) < 0)
				{
					glyphMatrix.Rotate(Math.PI, lcs.AxisX);
				}

				break;
			default:
				// Z moments ignore inversion, but flip for a negative value or when localGcsZ
				// points down.
				glyphMatrix.Rotate(Math.PI, lcs.AxisZ);
				if (Math.Sign(signedSize) < 0 || localGcsZ.DirectionZ < 0)
				{
					glyphMatrix.Rotate(Math.PI, lcs.AxisX);
				}

				break;
		}

		// The radius is 0.075 in X and Y. The Z scale keeps the sign (±0.09999), so a negative
		// moment mirrors the arrow's turning sense.
		Vector3D scale = new(
			Math.Abs(signedSize * 0.5),
			Math.Abs(signedSize * 0.5),
			signedSize * 0.6666);

		double localX = GetMomentArrowOffset(axis, diameterAbs);

		return CreateBlockGlyph(
			ConnectionLoadGlyphType.CircularArrow,
			glyphMatrix,
			scale,
			Insert(lcs, new Vector3D(localX, 0, 0)));
	}

	/// <summary>
	/// Examples for size 0.15: X gives 0.1135, Y gives 0.0085 and Z gives 0.0115. CreateMomentLabel
	/// reuses these offsets to keep labels next to their arrows.
	/// </summary>
	private static double GetMomentArrowOffset(Axis axis, double diameterAbs)
	{
		return axis switch
		{
			Axis.X => 0.001 + (diameterAbs * 0.75),
			Axis.Y => 0.001 + (0.05 * diameterAbs),
			_ => 0.001 + (0.07 * diameterAbs)
		};
	}

	private static ConnectionLoadLabel CreateForceLabel(
	    IMatrix44 frame,
	    bool inverted,
	    Axis axis,
	    double value)
	{
		Matrix44 lcs = GetPresentationMatrix(frame, inverted);
		Matrix44 glyphMatrix = new(lcs);
		double signedSize = GetSignedSize(value);
		// This is 1.2 times the shear arrow's 0.0525 offset with the opposite sign (−0.063 for a
		// positive value), so the label sits on the far side of the arrow.
		double labelZ = -signedSize * 1.2 * 0.5 * FlatArrowScale;

		Point3D localMove = axis switch
		{
			Axis.X => new(0.001 + (signedSize * 1.25), 0, 0),
			Axis.Y => new(0.001, 0, labelZ),
			_ => new(0.001 + (0.01 * signedSize), 0, labelZ)
		};

		if (axis == Axis.X)
		{
			if (inverted)
			{
				signedSize *= -1d;
				// Inversion mirrors the axial label's offset along X, and the glyph matrix is then
				// turned to match the flipped sign.
				localMove = new(-localMove.X, 0, 0);
			}

			if (Math.Sign(signedSize) < 0)
			{
				glyphMatrix.Rotate(Math.PI, lcs.AxisY);
			}
		}
		else if (axis == Axis.Y)
		{
			glyphMatrix.Rotate(-Math.PI / 2, lcs.AxisX);
		}

		// The text comes from the raw value, not the flipped size. The position comes straight
		// from TransformToGCS, unlike Insert, which adds the origin.
		return CreateLabel(value, ForceValueConverter, glyphMatrix.TransformToGCS(localMove));
	}

	private static ConnectionLoadLabel CreateMomentLabel(
		IMatrix44 frame,
		bool inverted,
		Axis axis,
		double value)
	{
		double signedSize = GetSignedSize(value);
		double arrowOffset = GetMomentArrowOffset(axis, Math.Abs(signedSize));
		// Because direction and labelOffsetVector share the value's sign, the X shift is always
		// positive and only the Y or Z component changes side. Y example with a positive value: x
		// ≈ 0.0085 + 0.0144 = 0.0229 and z ≈ 0.0346.
		double labelOffsetVector = signedSize * 0.25;
		double direction = value < 0 ? -1d : 1d;
		Point3D localMove = axis switch
		{
			Axis.X => new(arrowOffset, Math.Abs(signedSize * 0.5 * 0.4), 0),
			Axis.Y => new(arrowOffset + (direction * Math.Sin(MomentLabelAngle) * labelOffsetVector), 0, Math.Cos(MomentLabelAngle) * labelOffsetVector),
			_ => new(arrowOffset + (direction * Math.Sin(MomentLabelAngle) * labelOffsetVector), -Math.Cos(MomentLabelAngle) * labelOffsetVector, 0)
		};

		if (inverted)
		{
			// Moment labels use the raw frame, so inversion is applied here by negating every
			// offset component.
			localMove = new(-localMove.X, -localMove.Y, -localMove.Z);
		}

		return CreateLabel(value, MomentValueConverter, frame.TransformToGCS(localMove));
	}

	private static ConnectionLoadLabel CreateLabel(
		double value,
		IValueConverter converter,
		IPoint3D position)
	{
		string text = converter.Convert(value, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture).ToString();
		return new ConnectionLoadLabel(text, ToScene(position));
	}

	/// <summary>
	/// Half-turns about X and then Y reverse the local X and Y axes and keep Z.
	/// </summary>
	private static Matrix44 GetPresentationMatrix(IMatrix44 frame, bool inverted)
	{
		Matrix44 matrix = new(frame);
		if (inverted)
		{
			matrix.Rotate(Math.PI, frame.AxisX);
			matrix.Rotate(Math.PI, frame.AxisY);
		}

		return matrix;
	}

	/// <summary>
	/// Zero counts as positive, but zero values never reach here.
	/// </summary>
	private static double GetSignedSize(double value) => value < 0 ? -ArrowSize : ArrowSize;

	private static IPoint3D Insert(Matrix44 matrixLcs, Vector3D localMove) =>
		GeomOperation.Add(matrixLcs.Origin, matrixLcs.TransformToGCS(localMove));

	private static ConnectionLoadGlyph CreateBlockGlyph(
		ConnectionLoadGlyphType type,
		Matrix44 placement,
		Vector3D scale,
		IPoint3D insertPoint)
	{
		// A unit frame is scaled and then placed, so each returned axis carries both size and
		// orientation.
		Matrix44 glyphMatrix = new(new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
		glyphMatrix.Scale(scale);
		glyphMatrix.Transform(placement);
		return new ConnectionLoadGlyph(
			type,
			ToScene(insertPoint),
			ToScene(glyphMatrix.AxisX),
			ToScene(glyphMatrix.AxisY),
			ToScene(glyphMatrix.AxisZ));
	}

	private static PrideZa.Geometry.Point3D ToScene(IPoint3D point) => new(point.X, point.Y, point.Z);

	private static PrideZa.Geometry.Vector3D ToScene(CI.Geometry3D.Vector3D vector) =>
		new(vector.DirectionX, vector.DirectionY, vector.DirectionZ);

}
