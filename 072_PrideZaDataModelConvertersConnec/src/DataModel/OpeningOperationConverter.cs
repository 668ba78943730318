/*
 * Turns one opening operation into a plate-opening command record. It copies the command defaults
 * and sets id, name and active flag. Next it writes a reference to a cross-section plate when one
 * is given. Then it writes the shape code, the position, the dimensions that shape uses and the
 * stiffener settings. Unlike the negative-volume converter, keys are the OpeningCmdItemIds values
 * with no shift. ConvertShape runs before the per-shape switch and throws on any shape it does not
 * map, so the switch only ever sees its six cases.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using PrideZa.DataModel.Connection.Operations;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.DataModel.Converters.Connection.DataModel
{
    internal class OpeningOperationConverter : IOperationConverter
    {
        private OpeningOperation _openingOperation;
        /// <summary>
        /// Used only to turn CrossSectionPart.Member.Id into an engine id; a missing entry throws
        /// KeyNotFoundException.
        /// </summary>
        private IDictionary<Guid, int> _memberIdMap;
        /// <summary>
        /// Resolves the stiffener plate material near the end of Convert.
        /// </summary>
        private IDataContractMaterialProvider _materialProvider;

        /// <summary>
        /// Built once for the type; each Convert starts its record from Defaults.Copy().
        /// </summary>
        private static readonly CommandDefaults Defaults = new CommandDefaults(
            () => new OpeningLibCmd(new EmptyContextProvider()));

        public OpeningOperationConverter(OpeningOperation openingOperation,
                                          IDictionary<Guid, int> memberIdMap,
                                          IDataContractMaterialProvider materialProvider)
        {
            _openingOperation = openingOperation;
            _memberIdMap = memberIdMap;
            _materialProvider = materialProvider;
        }

        public OpCommandData Convert(int operationId)
        {
            OpCommandData result = new OpCommandData
            {
                Id = operationId,
                Data = Defaults.Copy(),
                CommandId = ConnectionCmdTypes.PlateOpeningCommandGuid,
                Name = _openingOperation.Name,
                IsActive = _openingOperation.IsActive,
            };

            // With no cross-section part, no plate reference is written at all.
            if (_openingOperation.CrossSectionPart != null)
            {
                // Combines the mapped member id and the plate index on that member into one id;
                // the property below limits it to cross-section parts.
                int compositeId = LibCmdTools.CreateCompositeID_BeamAndPlateOfBeam(
                    _memberIdMap[_openingOperation.CrossSectionPart.Member.Id],
                    _openingOperation.CrossSectionPart.PlateIndex);
                result.Data.WriteObject((int)OpeningLibCmd.OpeningCmdItemIds.PlateRef,
                    new SelectOpCmdWithFilterSwitchProp
                    {
                        PartType = RequiredPartType.CrossSection,
                        ActualId = compositeId,
                    });
            }

            PlateShapeCode shapeCode = ConvertShape(_openingOperation.Shape);
            // The shape code is stored with an integer value type.
            result.Data.WriteEnum<PlateShapeCode>((int)OpeningLibCmd.OpeningCmdItemIds.Shape,
                                                  shapeCode, SyneLin.WsLib.TypeValue.Int);
            // XPosition and Eccentricity are written for every shape.
            result.Data.WriteDouble((int)OpeningLibCmd.OpeningCmdItemIds.XPosition,
                                    _openingOperation.XPosition);
            result.Data.WriteDouble((int)OpeningLibCmd.OpeningCmdItemIds.Eccentricity,
                                    _openingOperation.Eccentricity);

            switch (_openingOperation.Shape)
            {
                case OpeningShape.Rectangular:
                    result.Data.WriteDouble((int)OpeningLibCmd.OpeningCmdItemIds.Width,
                                            _openingOperation.Width);
                    result.Data.WriteDouble((int)OpeningLibCmd.OpeningCmdItemIds.Depth,
                                            _openingOperation.Depth);
                    result.Data.WriteDouble((int)OpeningLibCmd.OpeningCmdItemIds.RoundingRadius,
                                            _openingOperation.RoundingRadius);
                    result.Data.WriteDouble((int)OpeningLibCmd.OpeningCmdItemIds.Rotation,
                                            _openingOperation.Rotation);
                    break;
                // Circular writes only Diameter.
                case OpeningShape.Circular:
                    result.Data.WriteDouble((int)OpeningLibCmd.OpeningCmdItemIds.Diameter,
                                            _openingOperation.Diameter);
                    break;
                // A regular polygon writes Diameter, then NSides under NVert, then Rotation.
                case OpeningShape.Polygon:
                    result.Data.WriteDouble((int)OpeningLibCmd.OpeningCmdItemIds.Diameter,
                                            _openingOperation.Diameter);
                    result.Data.WriteInt((int)OpeningLibCmd.OpeningCmdItemIds.NVert,
                                         _openingOperation.NSides);
                    result.Data.WriteDouble((int)OpeningLibCmd.OpeningCmdItemIds.Rotation,
                                            _openingOperation.Rotation);
                    break;
                // L and U use identical keys: the width pair B, B1 and the depth pair H, H1, each
                // as one string.
                case OpeningShape.PolygonL:
                    result.Data.WriteEnum((int)OpeningLibCmd.OpeningCmdItemIds.Location,
                                          ConvertLocation(_openingOperation.Location));
                    result.Data.WriteString((int)OpeningLibCmd.OpeningCmdItemIds.WidthsString,
                        FormatPair(_openingOperation.WidthB, _openingOperation.WidthB1));
                    result.Data.WriteString((int)OpeningLibCmd.OpeningCmdItemIds.DepthsString,
                        FormatPair(_openingOperation.DepthH, _openingOperation.DepthH1));
                    break;
                case OpeningShape.PolygonU:
                    result.Data.WriteEnum((int)OpeningLibCmd.OpeningCmdItemIds.Location,
                                          ConvertLocation(_openingOperation.Location));
                    result.Data.WriteString((int)OpeningLibCmd.OpeningCmdItemIds.WidthsString,
                        FormatPair(_openingOperation.WidthB, _openingOperation.WidthB1));
                    result.Data.WriteString((int)OpeningLibCmd.OpeningCmdItemIds.DepthsString,
                        FormatPair(_openingOperation.DepthH, _openingOperation.DepthH1));
                    break;
                case OpeningShape.PolygonI:
                    result.Data.WriteEnum((int)OpeningLibCmd.OpeningCmdItemIds.Location,
                                          ConvertLocation(_openingOperation.Location));
                    result.Data.WriteString((int)OpeningLibCmd.OpeningCmdItemIds.WidthsStringI,
                        FormatPair(_openingOperation.WidthB, _openingOperation.WidthB1));
                    result.Data.WriteString((int)OpeningLibCmd.OpeningCmdItemIds.DepthsStringI,
                        FormatPair(_openingOperation.DepthH, _openingOperation.DepthH1));
                    break;
            }

            // Stiffener
            result.Data.WriteBool((int)OpeningLibCmd.OpeningCmdItemIds.Stiffener,
                                  _openingOperation.Stiffener);
            // Thickness, material and width are written whether Stiffener is true or false, so
            // StiffenerPlateData must be non-null even when there is no stiffener.
            result.Data.WriteDouble((int)OpeningLibCmd.OpeningCmdItemIds.StiffenerPlateThickness,
                                    _openingOperation.StiffenerPlateData.Thickness);
            // The material is looked up through the material provider and stored as an object
            // property.
            result.Data.WriteObject((int)OpeningLibCmd.OpeningCmdItemIds.StiffenerPlateMaterial,
                                    _materialProvider.GetSteelMaterial(
                                        _openingOperation.StiffenerPlateData.Material));
            result.Data.WriteDouble((int)OpeningLibCmd.OpeningCmdItemIds.StiffenerWidth,
                                    _openingOperation.StiffenerWidth);

            return result;
        }

        /// <summary>
        /// Two values with four decimals each, invariant culture, joined by one space: (120, 35.5)
        /// gives "120.0000 35.5000", and 1.23456 is rounded to 1.2346.
        /// </summary>
        private static string FormatPair(double first, double second)
        {
            return first.ToString("F4", CultureInfo.InvariantCulture) + " " +
                   second.ToString("F4", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Maps each of the six opening shapes to a plate shape code; any other value throws
        /// SwitchExpressionException carrying that value.
        /// </summary>
        private static PlateShapeCode ConvertShape(OpeningShape shape)
        {
            switch (shape)
            {
                case OpeningShape.Rectangular: return PlateShapeCode.Rectangle;
                case OpeningShape.Circular: return PlateShapeCode.Circle;
                case OpeningShape.Polygon: return PlateShapeCode.RegularPolygon;
                case OpeningShape.PolygonU: return PlateShapeCode.PolygonU;
                case OpeningShape.PolygonL: return PlateShapeCode.PolygonL;
                case OpeningShape.PolygonI: return PlateShapeCode.PolygonI;
                default: throw new System.Runtime.CompilerServices.SwitchExpressionException(shape);
            }
        }

        /// <summary>
        /// Same mapping as in the negative-volume converter: Both becomes Location_LR and None
        /// becomes Location_N, and any other value throws.
        /// </summary>
        private static PositionCode ConvertLocation(PrideZa.DataModel.Connection.Geometry.Location location)
        {
            switch (location)
            {
                case PrideZa.DataModel.Connection.Geometry.Location.Left: return PositionCode.Location_L;
                case PrideZa.DataModel.Connection.Geometry.Location.Right: return PositionCode.Location_R;
                case PrideZa.DataModel.Connection.Geometry.Location.Both: return PositionCode.Location_LR;
                case PrideZa.DataModel.Connection.Geometry.Location.None: return PositionCode.Location_N;
                default: throw new System.Runtime.CompilerServices.SwitchExpressionException(location);
            }
        }
    }
}
