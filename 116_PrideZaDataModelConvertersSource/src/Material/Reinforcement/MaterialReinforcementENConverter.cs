/*
 * Converts the exchange model's MatReinforcementEc2 record into a MaterialReinforcementEN entity,
 * or into a by-name record when the source is flagged for library loading. The full path copies
 * the elastic, thermal and strength values. It hands each enumerated setting to its own injected
 * converter and copies any user stress-strain diagram point by point. Logging brackets the work,
 * and strengths are reported only on the full path.
 */
using System;
using System.Linq;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Material;
using PrideZa.DataModel.Converters.Source.Diagnostics;
using PrideZa.DataModel.Converters.Source.Material.Common;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Reinforcement;


namespace PrideZa.DataModel.Converters.Source.Material.Reinforcement
{
	/// <summary>
	/// Converter for MaterialReinforcementEN
	/// </summary>
	public sealed class MaterialReinforcementENConverter : ModelItemConverter<SyneLin.OpenModel.Material.MatReinforcementEc2, SyneLin.OpenModel.OpenElementId, MaterialBase, Entity>
	{
		/// <summary>
		/// One injected converter for each enumerated setting. Each one is called once per full
		/// conversion and never on the library path.
		/// </summary>
		private readonly StressStrainDiagramTypeConverter _diagramTypeConverter;
		private readonly ReinforcementTypeConverter _reinforcementTypeConverter;
		private readonly FabricationConverter _fabricationConverter;
		private readonly ReinfClassConverter _classConverter;
		private readonly ReinfBarSurfaceConverter _barSurfaceConverter;
		private readonly ISourceMaterialConverterLogger _logger;

		/// <summary>
		/// Constructor
		/// </summary>
		public MaterialReinforcementENConverter(StressStrainDiagramTypeConverter diagramTypeConverter, ReinforcementTypeConverter reinforcementTypeConverter, FabricationConverter fabricationConverter, ReinfClassConverter classConverter, ReinfBarSurfaceConverter barSurfaceConverter, ISourceMaterialConverterLogger logger)
		{
			this._diagramTypeConverter = diagramTypeConverter;
			this._reinforcementTypeConverter = reinforcementTypeConverter;
			this._fabricationConverter = fabricationConverter;
			this._classConverter = classConverter;
			this._barSurfaceConverter = barSurfaceConverter;
			this._logger = logger;
		}

		/// <inheritdoc />
		protected override Entity ConvertInternal(IConverterContext<SyneLin.OpenModel.OpenElementId, Entity> ctx, SyneLin.OpenModel.OpenElementId obj, object additionalData = null)
		{
			var source = obj as SyneLin.OpenModel.Material.MatReinforcementEc2;
			if (source == null)
			{
				// A null input and an object of another material type both throw here, so neither
				// logs a start entry.
				throw new ArgumentNullException(nameof(source));
			}

			_logger.MaterialStarted(source.Id);

			ReinforcementENMaterialByName res;
			// Library-flagged sources keep only Name and OriginalId and skip every sub-converter
			// and the Properties log.
			if (source.LoadFromLibrary)
			{
				res = new()
				{
					Name = source.Name,
					OriginalId = source.Id,
				};

				_logger.MaterialSucceeded(res.Id);
				return res;
			}

			// A null UserDiagram stays null. A diagram whose Points is null gets an empty list.
			// Otherwise each point is copied into a new Point2D from its X and Y, so two source
			// points (0,0) and (0.002,500) give a two-item list with the same coordinates.
			var material = new MaterialReinforcementEN
			{
				OriginalId = source.Id,
				Name = source.Name,
				E = source.E,
				Poisson = source.Poisson,
				UnitMass = source.UnitMass,
				SpecificHeatCapacity = source.SpecificHeat,
				ThermalExpansion = source.ThermalExpansion,
				ThermalConductivity = source.ThermalConductivity,
				IsDefaultMaterial = source.IsDefaultMaterial,
				BarSurface = _barSurfaceConverter.Convert(source.BarSurface),
				Fyk = source.Fyk,
				Ftk = source.Ftk,
				CoeffFtkByFyk = source.CoeffFtkByFyk,
				Epsuk = source.Epsuk,
				Class = _classConverter.Convert(source.Class),
				Type = _reinforcementTypeConverter.Convert(source.Type),
				Fabrication = _fabricationConverter.Convert(source.Fabrication),
				DiagramType = _diagramTypeConverter.Convert(source.DiagramType),
				UserDiagram = source.UserDiagram is null ? null : new()
				{
					Points = source.UserDiagram.Points?.Select(p => new PrideZa.DataModel.Common.Geometry2D.Point2D(p.X, p.Y))?.ToList() ?? new()
				}
			};

			// Strength logging runs only after the record is fully built, so a sub-converter that
			// throws leaves a start entry with no properties and no success.
			_logger.Properties(material.Name, material.Ftk, material.Fyk);
			_logger.MaterialSucceeded(material.Id);

			return material;
		}
	}
}
