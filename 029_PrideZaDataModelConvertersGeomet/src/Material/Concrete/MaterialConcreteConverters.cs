/*
 * Converts a source concrete given by its values into the concrete of the geometric model, one
 * converter per design code. The common elastic, mass and thermal values and Fc are copied by the
 * base class; each code's converter copies the values its own concrete carries, the EN enums cast
 * by number. Start and success are logged in that order, as the steel converters do; a concrete
 * has no Fu or Fy to log.
 */
using System;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using Src = PrideZa.DataModel.Source.Materials.Concrete;
using Tgt = PrideZa.DataModel.Materials.Concrete;

namespace PrideZa.DataModel.Converters.Geometric.Material.Concrete
{
	/// <summary>
	/// TSource ties each converter to one code's source concrete and TTarget to that code's target
	/// concrete; the subclass supplies only the code's own values.
	/// </summary>
	public abstract class MaterialConcreteConverter<TSource, TTarget> : ModelItemConverter<TSource, Entity, TTarget, Entity>
		where TSource : Src.MaterialConcrete
		where TTarget : Tgt.MaterialConcrete
	{
		/// <summary>
		/// Called on every conversion with no null check, so a converter built with a null logger
		/// throws on its first conversion.
		/// </summary>
		private readonly IMaterialConverterLogger _logger;

		protected MaterialConcreteConverter(IMaterialConverterLogger logger) => _logger = logger;

		/// <summary>The concrete of the code with the values only that code carries.</summary>
		protected abstract Tgt.MaterialConcrete CodeValues(TSource source);

		/// <summary>
		/// The path is fixed: cast, log the start, let the subclass build the code's concrete, lay
		/// the common values over it, then log success.
		/// </summary>
		protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object additionalData = null)
		{
			// A null input or a concrete of another code throws here, before the start is logged,
			// so a failed cast leaves no start entry.
			var source = obj as TSource ?? throw new ArgumentNullException(nameof(obj));
			_logger.MaterialStarted(source.Id);

			// The with expression copies the subclass's record and sets the common values on the
			// copy. The code's own values stay as CodeValues set them, and if CodeValues also set
			// a common value, the source's value here replaces it.
			Tgt.MaterialConcrete target = CodeValues(source) with
			{
				Name = source.Name,
				E = source.E,
				Poisson = source.Poisson,
				UnitMass = source.UnitMass,
				SpecificHeatCapacity = source.SpecificHeatCapacity,
				ThermalExpansion = source.ThermalExpansion,
				ThermalConductivity = source.ThermalConductivity,
				IsDefaultMaterial = source.IsDefaultMaterial,
				Fc = source.Fc,
			};

			// Success is logged with the Id of the new target concrete, while the start was logged
			// with the source's Id.
			_logger.MaterialSucceeded(target.Id);
			return target;
		}
	}

	/// <summary>
	/// The EN concrete carries the most values of any code, including its strain limits and three
	/// enums.
	/// </summary>
	public class MaterialConcreteENConverter(IMaterialConverterLogger logger) : MaterialConcreteConverter<Src.MaterialConcreteEN, Tgt.MaterialConcreteEN>(logger)
	{
		/// <summary>
		/// Each enum is cast by its number, so the source and target enums must number their
		/// members alike; a number with no matching target member is kept as that number, because
		/// an enum cast does not check it.
		/// </summary>
		protected override Tgt.MaterialConcrete CodeValues(Src.MaterialConcreteEN source) => new Tgt.MaterialConcreteEN
		{
			CalculateDependentValues = source.CalculateDependentValues,
			NFactor = source.NFactor,
			Fck = source.Fck,
			Fcm = source.Fcm,
			Fctm = source.Fctm,
			Fctk_0_05 = source.Fctk_0_05,
			Fctk_0_95 = source.Fctk_0_95,
			StoneDiameter = source.StoneDiameter,
			Epsc1 = source.Epsc1,
			Epsc2 = source.Epsc2,
			Epsc3 = source.Epsc3,
			Epscu1 = source.Epscu1,
			Epscu2 = source.Epscu2,
			Epscu3 = source.Epscu3,
			SilicaFume = source.SilicaFume,
			PlainConcreteDiagram = source.PlainConcreteDiagram,
			AggregateType = (Tgt.AggregateType)source.AggregateType,
			CementClass = (Tgt.CementClass)source.CementClass,
			DiagramType = (Tgt.DiagramType)source.DiagramType,
		};
	}

	/// <summary>
	/// The USA concrete adds only Eps_0 to the common values.
	/// </summary>
	public class MaterialConcreteUSAConverter(IMaterialConverterLogger logger) : MaterialConcreteConverter<Src.MaterialConcreteUSA, Tgt.MaterialConcreteUSA>(logger)
	{
		protected override Tgt.MaterialConcrete CodeValues(Src.MaterialConcreteUSA source) =>
			new Tgt.MaterialConcreteUSA { Eps_0 = source.Eps_0 };
	}

	/// <summary>
	/// The AUS concrete adds Fcc, Fcm and EpsilonCp.
	/// </summary>
	public class MaterialConcreteAUSConverter(IMaterialConverterLogger logger) : MaterialConcreteConverter<Src.MaterialConcreteAUS, Tgt.MaterialConcreteAUS>(logger)
	{
		protected override Tgt.MaterialConcrete CodeValues(Src.MaterialConcreteAUS source) =>
			new Tgt.MaterialConcreteAUS { Fcc = source.Fcc, Fcm = source.Fcm, EpsilonCp = source.EpsilonCp };
	}

	/// <summary>
	/// The CAN concrete adds the CalculateDependentValues flag with Fr, Fct, Epscp and Epscu.
	/// </summary>
	public class MaterialConcreteCANConverter(IMaterialConverterLogger logger) : MaterialConcreteConverter<Src.MaterialConcreteCAN, Tgt.MaterialConcreteCAN>(logger)
	{
		protected override Tgt.MaterialConcrete CodeValues(Src.MaterialConcreteCAN source) =>
			new Tgt.MaterialConcreteCAN { CalculateDependentValues = source.CalculateDependentValues, Fr = source.Fr, Fct = source.Fct, Epscp = source.Epscp, Epscu = source.Epscu };
	}

	/// <summary>
	/// The CHN concrete, like the IND and RUS ones, adds only Fck.
	/// </summary>
	public class MaterialConcreteCHNConverter(IMaterialConverterLogger logger) : MaterialConcreteConverter<Src.MaterialConcreteCHN, Tgt.MaterialConcreteCHN>(logger)
	{
		protected override Tgt.MaterialConcrete CodeValues(Src.MaterialConcreteCHN source) =>
			new Tgt.MaterialConcreteCHN { Fck = source.Fck };
	}

	/// <summary>
	/// The HKG concrete adds Fcu and Epscu2 instead of Fck.
	/// </summary>
	public class MaterialConcreteHKGConverter(IMaterialConverterLogger logger) : MaterialConcreteConverter<Src.MaterialConcreteHKG, Tgt.MaterialConcreteHKG>(logger)
	{
		protected override Tgt.MaterialConcrete CodeValues(Src.MaterialConcreteHKG source) =>
			new Tgt.MaterialConcreteHKG { Fcu = source.Fcu, Epscu2 = source.Epscu2 };
	}

	/// <summary>
	/// Same single value as CHN: Fck.
	/// </summary>
	public class MaterialConcreteINDConverter(IMaterialConverterLogger logger) : MaterialConcreteConverter<Src.MaterialConcreteIND, Tgt.MaterialConcreteIND>(logger)
	{
		protected override Tgt.MaterialConcrete CodeValues(Src.MaterialConcreteIND source) =>
			new Tgt.MaterialConcreteIND { Fck = source.Fck };
	}

	/// <summary>
	/// Same single value as CHN and IND: Fck.
	/// </summary>
	public class MaterialConcreteRUSConverter(IMaterialConverterLogger logger) : MaterialConcreteConverter<Src.MaterialConcreteRUS, Tgt.MaterialConcreteRUS>(logger)
	{
		protected override Tgt.MaterialConcrete CodeValues(Src.MaterialConcreteRUS source) =>
			new Tgt.MaterialConcreteRUS { Fck = source.Fck };
	}
}
