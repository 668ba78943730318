/*
 * Converts one stored bolt layout into a BoltGrid that holds the bolt assembly, a placement
 * geometry and the shear-force transfer type. The stored coordinate-system choice selects between
 * radial geometry and orthogonal geometry. Radial geometry holds radii plus either counts or
 * angles. Orthogonal geometry holds layer positions on four sides plus edge distances. Every value
 * is read by a connector parameter id shifted by an optional offset, so the same reading code
 * serves any item data that repeats this id layout.
 */
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using CI.Common;
using ConModeler.ConnectionPlugIn;
using SyneLin.WsLib;
using SyneLin.Connections.Data;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Parameters;
using DataGeometry = PrideZa.DataModel.Connection.FastenerGeometries;
using IdC3 = ConModeler.ConnectionPlugIn.ConnectorsSubLibCmd3.myID;
using BoltShearType = SyneLin.Connections.Data.BoltShearType;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	internal static class BoltGridConverter
	{
		public static PrideZa.DataModel.Connection.Grids.BoltGrid ConvertFromLibData(LibItemData libData, IModelFastenerProvider fastenerProvider, int idOffset = 0)
		{
			System.ArgumentNullException.ThrowIfNull(libData);
			// Shifts each parameter id by idOffset. With 0 the ids are read as declared, and with
			// a positive offset the same layout is read from a later id range.
			int Id(ConModeler.ConnectionPlugIn.ConnectorsSubLibCmd3.myID id) => (int)id + idOffset;

			// A missing assembly reference is replaced by a default-constructed one, so the
			// provider always receives a non-null reference.
			var boltAssemblyRef = libData.ReadObject<BoltAssemblyOpCmdProp>(Id(IdC3.BLT_ASMBL_REFERENCE_ID)) ?? new BoltAssemblyOpCmdProp();
			var boltAssembly = fastenerProvider.GetBoltAssembly(boltAssemblyRef);
			var isShearPlaneInThread = libData.ReadBool(Id(IdC3.SHEAR_PLANE_IN_THREAD));
			var boltInteractionType = libData.ReadEnum<BoltShearType>(Id(IdC3.BT_INTERACTION));
			// WITHOUT_SPECIAL throws NotSupportedException here, before any geometry is read.
			var shearTransfer = ConvertShearTransfer(boltInteractionType);

			DataGeometry.FastenerGeometry geometry;
			// Any coordinate-system value other than POLAR produces orthogonal geometry.
			if (libData.ReadEnum<CoordinateSystemMethod>(Id(IdC3.COORDINATE_SYSTEM)) == CoordinateSystemMethod.POLAR)
			{
				var radialInputType = libData.ReadEnum<PolarInputType>(Id(IdC3.OPTION));
				geometry = new DataGeometry.RadialGeometry
				{
					ShearPlaneInThread = isShearPlaneInThread,
					PolarInput = ConvertPolarInputType(radialInputType),
					Radii = GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>(Id(IdC3.RADII))),
					Counts = radialInputType is PolarInputType.COUNT or PolarInputType.ByCount ? ConvertCounts(libData.ReadObject<Integers>(Id(IdC3.COUNTS))) : null,
					Angles = radialInputType is PolarInputType.ANGLES or PolarInputType.ByDistances ? GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>(Id(IdC3.ANGLES))) : null,
				};
			}
			else
			{
				var topPositions = GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>(Id(IdC3.VERTICAL_LAYERS)));
				var leftPositions = GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>(Id(IdC3.HORIZONTAL_LAYERS)));
				var mirrorAlongYAxis = libData.ReadEnum<Symmetry>(Id(IdC3.SYMMETRY_VERTICAL_AXIS)) == Symmetry.ON;
				var mirrorAlongXAxis = libData.ReadEnum<Symmetry>(Id(IdC3.SYMMETRY_HORIZONTAL_AXIS)) == Symmetry.ON;
				// With vertical-axis symmetry on, the bottom positions reuse the top positions and
				// the stored below-layers are never read. Likewise, horizontal-axis symmetry makes
				// the right positions reuse the left ones.
				var bottomPositions = mirrorAlongYAxis ? topPositions : GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>(Id(IdC3.LAYERS_VERTICAL_BELOW)));
				var rightPositions = mirrorAlongXAxis ? leftPositions : GridPositionsConverter.ConvertFromNumberGroups(libData.ReadObject<NumberGroups>(Id(IdC3.LAYERS_HORIZONTAL_RIGHT)));
				// Edge distances are stored as text, and only the first value of each is kept.
				var edgeHorizontalDistance = ParseFirstDouble(libData.ReadString(Id(IdC3.EDGE_HORSTRING)));
				var edgeVerticalDistance = ParseFirstDouble(libData.ReadString(Id(IdC3.EDGE_VERTSTRING)));

				geometry = new DataGeometry.OrthogonalGeometry
				{
					ShearPlaneInThread = isShearPlaneInThread,
					RowsGridLayout = OrthogonalGeometryConverter.ConvertGridLayout(libData.ReadEnum<ConnectorGridType>(Id(IdC3.ROWS_IN_STEAD))),
					TopLayers = topPositions,
					LeftLayers = leftPositions,
					BottomLayers = bottomPositions,
					RightLayers = rightPositions,
					HorizontalEdgeDistance = edgeHorizontalDistance,
					VerticalEdgeDistance = edgeVerticalDistance,
				};
			}

			return new PrideZa.DataModel.Connection.Grids.BoltGrid
			{
				BoltAssembly = boltAssembly,
				Geometry = geometry,
				ShearForceTransfer = shearTransfer,
			};
		}

		/// <summary>
		/// Returns the first space-separated token parsed with invariant culture, else 0. "35 50"
		/// gives 35, while blank text, "abc" or "35,5" give 0, because the Float style allows no
		/// group separator.
		/// </summary>
		private static double ParseFirstDouble(string value)
		{
			if (string.IsNullOrWhiteSpace(value)) return 0;
			var first = value.Split(' ', System.StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
			return first != null && double.TryParse(first, NumberStyles.Float, CultureInfo.InvariantCulture, out var result) ? result : 0;
		}

		private static DataGeometry.PolarBoltCounts ConvertCounts(Integers integers)
		{
			// A null Integers gives null counts; otherwise the values are placed in a new
			// immutable list.
			return integers == null ? null : new DataGeometry.PolarBoltCounts { Values = integers.ToImmutableList() };
		}

		/// <summary>
		/// Has no default arm, so any value besides COUNT, ANGLES, ByCount and ByDistances throws
		/// SwitchExpressionException.
		/// </summary>
		private static PrideZa.DataModel.Connection.Grids.PolarBoltInputType ConvertPolarInputType(PolarInputType polarInputType) => polarInputType switch
		{
			PolarInputType.COUNT => PrideZa.DataModel.Connection.Grids.PolarBoltInputType.Counts,
			PolarInputType.ANGLES => PrideZa.DataModel.Connection.Grids.PolarBoltInputType.Angles,
			PolarInputType.ByCount => PrideZa.DataModel.Connection.Grids.PolarBoltInputType.Repeating,
			PolarInputType.ByDistances => PrideZa.DataModel.Connection.Grids.PolarBoltInputType.Individual,
		};

		private static PrideZa.DataModel.Connection.Grids.BoltShearTransfer ConvertShearTransfer(BoltShearType boltInteraction) => boltInteraction switch
		{
			BoltShearType.WITHOUT_SPECIAL => throw new System.NotSupportedException(),
			BoltShearType.BEARING => PrideZa.DataModel.Connection.Grids.BoltShearTransfer.Bearing,
			BoltShearType.FRICTION => PrideZa.DataModel.Connection.Grids.BoltShearTransfer.Friction,
			BoltShearType.RespectAllPlates => PrideZa.DataModel.Connection.Grids.BoltShearTransfer.BasicMaterial,
			BoltShearType.RespectOnlyActiveGroup => PrideZa.DataModel.Connection.Grids.BoltShearTransfer.DetailedMaterial,
		};
	}
}
