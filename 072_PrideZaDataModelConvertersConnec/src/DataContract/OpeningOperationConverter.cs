/*
 * Builds an OpeningOperation from one stored opening command, reading each field from the
 * command's LibItemData by EPlateCIndex. The shape code is converted first, and each
 * shape-dependent field is read only when that shape uses it; otherwise it gets 0 or
 * Location.Left. The target member is looked up in the shared member map, and the stiffener
 * material is resolved through the material provider from that target and the member cross-section
 * map.
 */
using System;

using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;


using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.CrossSections;

using Location = PrideZa.DataModel.Connection.Geometry.Location;


namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	internal class OpeningOperationConverter : IOperationConverter
	{
		private OpCommandData _opCommand;
		/// <summary>
		/// Keyed by member id; an id missing from the map leaves CrossSectionPart null instead of
		/// failing.
		/// </summary>
		private IDictionary<int, MemberBase> _memberMap;
		private IModelMaterialProvider _materialProvider;
		private IReadOnlyDictionary<Guid, CrossSection> _memberCrossSections;

		public OpeningOperationConverter(
			OpCommandData opCommand,
			IDictionary<int, MemberBase> memberMap,
			IModelMaterialProvider materialProvider,
			IReadOnlyDictionary<Guid, CrossSection> memberCrossSections)
		{
			_opCommand = opCommand;
			_memberMap = memberMap;
			_materialProvider = materialProvider;
			_memberCrossSections = memberCrossSections;
		}

		public Operation Convert()
		{
			LibItemData data = _opCommand.Data;

			// Shape is resolved before the initializer because most fields below depend on it; an
			// unmapped shape code throws here, so no operation is built.
			OpeningShape shape = ConvertShape(data.ReadEnum<PlateShapeCode>(EPlateCIndex.Shape, TypeValue.Code));

			// The selected part's ActualId holds both a member id and a plate index; both are
			// split out so one plate of the member can be targeted.
			LibCmdTools.ExtractBeamAndPlateOfBeamID(
				data.ReadObject<SelectOpCmdWithFilterSwitchProp>(EPlateCIndex.CrossSectionPart).ActualId,
				out int memberId,
				out int plateIndex);

			// A member id absent from the map yields a null target, and that null is also what
			// AttachedPartSteelGrade.Of receives below.
			MemberPlateTarget crossSectionPart = _memberMap.TryGetValue(memberId, out MemberBase member)
				? new MemberPlateTarget { Member = member, PlateIndex = plateIndex }
				: null;

			// Fields read by shape: Rectangle reads width, depth, rounding radius, angle and
			// position; Hexagon reads angle, diameter and side count; Circle and Ellipse read
			// diameter and position; Trapezoid and Triangle read two number pairs from DimPlate
			// and DimPlate2. Unread fields are 0, Location falls back to Left, and the stiffener
			// fields are read for every shape.
			var result = new OpeningOperation
			{
				Name = _opCommand.Name,
				IsActive = _opCommand.IsActive,
				CrossSectionPart = crossSectionPart,
				Shape = shape,
				XPosition = data.ReadDouble(EPlateCIndex.X),
				Eccentricity = data.ReadDouble(EPlateCIndex.Ecc),
				Width = shape == OpeningShape.Rectangle ? data.ReadDouble(EPlateCIndex.Width) : 0,
				Depth = shape == OpeningShape.Rectangle ? data.ReadDouble(EPlateCIndex.Depth) : 0,
				RoundingRadius = shape == OpeningShape.Rectangle ? data.ReadDouble(EPlateCIndex.RoundingRadius) : 0,
				Rotation = shape == OpeningShape.Rectangle || shape == OpeningShape.Hexagon
						? data.ReadDouble(EPlateCIndex.Angle)
						: 0,
				Diameter = shape == OpeningShape.Circle ||
						   shape == OpeningShape.Ellipse ||
						   shape == OpeningShape.Hexagon
						? data.ReadDouble(EPlateCIndex.DiameterCirRad)
						: 0,
				NSides = shape == OpeningShape.Hexagon ? data.ReadInt(EPlateCIndex.S) : 0,
				Location = shape == OpeningShape.Rectangle ||
						   shape == OpeningShape.Ellipse ||
						   shape == OpeningShape.Circle
					? ConvertLocation(data.ReadEnum<PositionCode>(EPlateCIndex.PosRectEllCir, TypeValue.Code))
					: Location.Left,
				WidthB = shape == OpeningShape.Trapezoid || shape == OpeningShape.Triangle
					? ParseFirstDouble(data.ReadString(EPlateCIndex.DimPlate))
					: 0,
				WidthB1 = shape == OpeningShape.Trapezoid || shape == OpeningShape.Triangle
					? ParseSecondDouble(data.ReadString(EPlateCIndex.DimPlate))
					: 0,
				DepthH = shape == OpeningShape.Trapezoid || shape == OpeningShape.Triangle
					? ParseFirstDouble(data.ReadString(EPlateCIndex.DimPlate2))
					: 0,
				DepthH1 = shape == OpeningShape.Trapezoid || shape == OpeningShape.Triangle
					? ParseSecondDouble(data.ReadString(EPlateCIndex.DimPlate2))
					: 0,
				Stiffener = data.ReadBool(EPlateCIndex.IsConStiffEll),
				StiffenerPlateData = new Plate
				{
					Thickness = data.ReadDouble(EPlateCIndex.ConStiffEllThk),
					Material = _materialProvider.GetSteelMaterial(
						data.ReadObject<MatOpCmdProp>(EPlateCIndex.ConStiffEllMat),
						AttachedPartSteelGrade.Of(crossSectionPart, _memberCrossSections))
				},
				StiffenerWidth = data.ReadDouble(EPlateCIndex.ConStiffEllWidth)
			};

			return result;
		}

		/// <summary>
		/// Returns the first space-separated token parsed with the invariant culture, e.g. "120 80"
		/// gives 120; null or blank text gives 0, and a token that is not a number throws
		/// FormatException.
		/// </summary>
		private static double ParseFirstDouble(string s)
		{
			if (string.IsNullOrWhiteSpace(s))
			{
				return 0;
			}

			return double.Parse(s.Split(' ', StringSplitOptions.RemoveEmptyEntries)[0], CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns the second token, e.g. "120 80" gives 80 while "120" gives 0; repeated spaces
		/// are skipped by RemoveEmptyEntries.
		/// </summary>
		private static double ParseSecondDouble(string s)
		{
			if (string.IsNullOrWhiteSpace(s))
			{
				return 0;
			}

			string[] parts = s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			return parts.Length > 1 ? double.Parse(parts[1], CultureInfo.InvariantCulture) : 0;
		}

		/// <summary>
		/// Only these six codes are accepted; any other code throws, which aborts Convert.
		/// </summary>
		private static OpeningShape ConvertShape(PlateShapeCode shapeCode) => shapeCode switch
		{
			PlateShapeCode.Rectangle => OpeningShape.Rectangle,
			PlateShapeCode.Ellipse => OpeningShape.Ellipse,
			PlateShapeCode.Hexagon => OpeningShape.Hexagon,
			PlateShapeCode.Triangle => OpeningShape.Triangle,
			PlateShapeCode.Trapezoid => OpeningShape.Trapezoid,
			PlateShapeCode.Circle => OpeningShape.Circle,
			_ => throw new SwitchExpressionException(nameof(shapeCode))
		};

		/// <summary>
		/// Only these four codes are accepted; any other code throws.
		/// </summary>
		private static Location ConvertLocation(PositionCode positionCode) => positionCode switch
		{
			PositionCode.Left => Location.Left,
			PositionCode.CenterH => Location.CenterH,
			PositionCode.Right => Location.Right,
			PositionCode.CenterV => Location.CenterV,
			_ => throw new SwitchExpressionException(nameof(positionCode))
		};
	}
}
