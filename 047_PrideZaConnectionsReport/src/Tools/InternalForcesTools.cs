/*
 * Converts beam-end internal forces between each beam's local axes and global forces acting at the
 * connection node. CalcLoadBalance sums TransformToNode over all rows whose beam is found, giving
 * the node resultant. ReactionRow goes the other way: it negates a node resultant, removes the
 * eccentricity moment, and expresses the result in the beam's LCS. Both directions share
 * RowPlacement for the axis sign, side-force distance and eccentricity point, and components the
 * beam's static behaviour disallows are zeroed.
 */
using CI;
using CI.Geometry3D;
using GALVENO.Results;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace PrideZa.Connections.Report.Tools
{
	public static class InternalForcesTools
	{
		public static InternalForcesData CalcLoadBalance(List<InternalForcesData> input, IConnectionModel connModel)
		{
			var node = new InternalForcesData();
			foreach (var p in input)
			{
				IConnectedBeam? beam = connModel.BeamByOperationId(p.BeamId);
				// Rows whose BeamId matches no beam are skipped and add nothing to the sum.
				if (beam == null) continue;
				var value = TransformToNode(p, beam);

				node.N += value.N;
				node.Vy += value.Vy;
				node.Vz += value.Vz;
				node.Mx += value.Mx;
				node.My += value.My;
				node.Mz += value.Mz;
			}

			return node;
		}

		/// <summary>
		/// Transforms internal forces at the beam end into global forces acting at the node
		/// </summary>
		/// <returns></returns>
		public static InternalForcesData TransformToNode(InternalForcesData force, IConnectedBeam beam)
		{
			var (sgnOnAxis, relativePos, excentricity) = RowPlacement(beam, force.IsBegin);
			IMatrix44 lcs = beam.LCS;
			InternalForcesData internalForces = new InternalForcesData();
			// When N, Vy and Vz are all within 1e-10 of zero, the force block is skipped and they
			// keep their initial values.
			if (!Extension.IsEqual(force.N, 0.0, 1e-10) || !Extension.IsEqual(force.Vy, 0.0, 1e-10) || !Extension.IsEqual(force.Vz, 0.0, 1e-10))
			{
				double nLocal = Acting(beam, InternalForces1D.N, force.N);
				double vyLocal = Acting(beam, InternalForces1D.Vy, force.Vy);
				double vzLocal = Acting(beam, InternalForces1D.Vz, force.Vz);
				Vector3D direction = new Vector3D(nLocal, vyLocal, vzLocal);
				Vector3D globalDirection = lcs.TransformToGCS(direction);
				internalForces.N = globalDirection.DirectionX;
				internalForces.Vy = globalDirection.DirectionY;
				internalForces.Vz = globalDirection.DirectionZ;
			}

			// The test uses the raw moments shifted by the side-force distance, so a moment
			// cancelled by that shift skips the block.
			if (!Extension.IsEqual(force.Mx, 0.0, 1e-10) || !Extension.IsEqual(force.My - force.Vz * relativePos, 0.0, 1e-10) || !Extension.IsEqual(force.Mz + force.Vy * relativePos, 0.0, 1e-10))
			{
				double vyTmp = Acting(beam, InternalForces1D.Vy, force.Vy);
				double vzTmp = Acting(beam, InternalForces1D.Vz, force.Vz);
				double mxTmp = Acting(beam, InternalForces1D.Mx, force.Mx);
				double myTmp = Acting(beam, InternalForces1D.My, force.My);
				double mzTmp = Acting(beam, InternalForces1D.Mz, force.Mz);
				// E.g. vz = 10, relativePos = 0.2, sgnOnAxis = 1 raises My by 2.
				var a = ForceVecLoc(vyTmp, vzTmp, mxTmp, myTmp, mzTmp, relativePos, sgnOnAxis);
				var vec = lcs.TransformToGCS(a);
				internalForces.Mx = vec.DirectionX;
				internalForces.My = vec.DirectionY;
				internalForces.Mz = vec.DirectionZ;
			}

			if (excentricity != null)
			{
				// Adds e × F using the global force components, moving the forces from the
				// eccentricity point to the node.
				internalForces.Mx += -internalForces.Vy * excentricity.Z + internalForces.Vz * excentricity.Y;
				internalForces.My += internalForces.N * excentricity.Z - internalForces.Vz * excentricity.X;
				internalForces.Mz += -internalForces.N * excentricity.Y + internalForces.Vy * excentricity.X;
			}

			return internalForces;
		}

		/// <summary>
		/// Reaction onto beam placement
		/// </summary>
		/// <param name="beam"></param>
		/// <param name="isBegin"></param>
		/// <param name="nodeResultant"></param>
		/// <returns></returns>
		public static InternalForcesData ReactionRow(IConnectedBeam beam, bool isBegin, InternalForcesData nodeResultant)
		{
			var (sgnOnAxis, relativePos, excentricity) = RowPlacement(beam, isBegin);

			// A reaction opposes the resultant, hence the negation.
			Vector3D force = new Vector3D
				(
				-nodeResultant.N,
				-nodeResultant.Vy,
				-nodeResultant.Vz
				);

			Vector3D moment = new Vector3D
				(
				-nodeResultant.Mx,
				-nodeResultant.My,
				-nodeResultant.Mz
				);

			if (excentricity != null)
			{
				// Subtracts e × F, the reverse of the eccentricity step in TransformToNode.
				moment = new Vector3D(moment.DirectionX - (-force.DirectionY * excentricity.Z + force.DirectionZ * excentricity.Y),
					moment.DirectionY - (force.DirectionX * excentricity.Z - force.DirectionZ * excentricity.X),
					moment.DirectionZ - (-force.DirectionX * excentricity.Y + force.DirectionY * excentricity.X));
			}

			Vector3D trasformedForce = beam.LCS.TransformToLCS(force);
			Vector3D transformedMoment = beam.LCS.TransformToLCS(moment);

			return new InternalForcesData()
			{
				BeamId = beam.OperationId,
				IsBegin = isBegin,
				N = trasformedForce.DirectionX,
				Vy = trasformedForce.DirectionY,
				Vz = trasformedForce.DirectionZ,
				Mx = transformedMoment.DirectionX,
				My = transformedMoment.DirectionY - trasformedForce.DirectionZ * relativePos * sgnOnAxis,
				Mz = transformedMoment.DirectionZ + trasformedForce.DirectionY * relativePos * sgnOnAxis
			};
		}

		private static double Acting(IConnectedBeam beam, InternalForces1D component, double value)
		{
			// A component the beam's static behaviour does not allow contributes 0 regardless of
			// its value.
			if (!beam.StaticBehavior.AllowsInternalForce(component))
			{
				return 0.0;
			}

			return value;
		}

		public static Vector3D ForceVecLoc(double vy, double vz, double mx, double my, double mz, double absPosition, double direction)
		{
			// My gains vz·a·dir and Mz loses vy·a·dir; Mx is unchanged.
			return new Vector3D(mx, my + vz * absPosition * direction, mz + vy * absPosition * direction * -1);
		}

		private static (double sgnOnAxis, double relativePos, IPoint3D? excentricity) RowPlacement(IConnectedBeam beam, bool isBegin)
		{
			// −1 when the beam sits at position 0 on its reference line, +1 otherwise; continuous
			// beams replace this with +1 at the begin end and −1 at the other.
			double sgnOnAxis = Extension.IsEqual(beam.PositionOnRefLine, 0, 1e-10) ? -1 : 1;
			IPoint3D? excentricity;
			if (beam.IsContinuous())
			{
				sgnOnAxis = isBegin ? 1 : -1;
			}
			// Position 1 is mapped to 0 before looking up the eccentricity point on the reference
			// line.
			excentricity = GeomOperation.GetPointOnPolyLine(beam.ReferenceLine, Extension.IsEqual(beam.PositionOnRefLine, 1, 1e-10) ? 0 : beam.PositionOnRefLine);
			var relativePos = beam.SideForcesDistance(isBegin);
			return (sgnOnAxis, relativePos, excentricity);
		}
	}
}
