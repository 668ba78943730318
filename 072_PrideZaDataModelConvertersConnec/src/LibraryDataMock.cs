using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Converters.Connection.DataModel;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Materials.Concrete;
using PrideZa.DataModel.Materials.HeadedStudGrade;
using PrideZa.DataModel.Materials.Reinforcement;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Converters.Connection
{
	/// <summary>
	/// The library the converters fall back on when the caller gives no providers: an in-memory library of
	/// the data model's materials, cross-sections, assemblies and pins. Converting to the stored commands
	/// enters each item once (by its entity id) and hands out its library id (1, 2, ... per kind); converting
	/// back resolves those ids. An id the library never handed out is refused (KeyNotFoundException).
	/// </summary>
	public class LibraryDataMock :
		IDataContractMaterialProvider, IDataContractFastenerProvider, IDataContractCrossSectionProvider,
		IModelMaterialProvider, IModelFastenerProvider, IModelCrossSectionProvider
	{
		private readonly Dictionary<Type, Kind> kinds = new();

		private sealed class Kind
		{
			public readonly Dictionary<Guid, int> IdOf = new();

			public readonly Dictionary<int, Entity> ItemOf = new();
		}

		private int Enter(Entity item)
		{
			ArgumentNullException.ThrowIfNull(item);
			Kind kind = KindOf(item.GetType());
			if (!kind.IdOf.TryGetValue(item.Id, out int id))
			{
				id = kind.ItemOf.Count + 1;
				kind.IdOf.Add(item.Id, id);
				kind.ItemOf.Add(id, item);
			}

			return id;
		}

		private T Find<T>(SelectOpCmdProp reference) where T : Entity
		{
			int id = reference?.ActualId ?? 0;
			if (KindOf(typeof(T)).ItemOf.TryGetValue(id, out Entity item))
			{
				return (T)item;
			}

			throw new KeyNotFoundException($"The library holds no {typeof(T).Name} with id {id}.");
		}

		/// <summary>Kinds are the library's lists: steels, concretes, stud grades, reinforcements, weld materials, cross-sections, bolt and anchor assemblies, pins.</summary>
		private Kind KindOf(Type type)
		{
			Type key = new[]
			{
				typeof(MaterialSteel), typeof(MaterialConcrete), typeof(MaterialHeadedStudGrade), typeof(MaterialReinforcement),
				typeof(MaterialWelding), typeof(CrossSection), typeof(AnchorAssembly), typeof(BoltAssembly), typeof(Pin),
			}.FirstOrDefault(t => t.IsAssignableFrom(type)) ?? type;
			if (!kinds.TryGetValue(key, out Kind kind))
			{
				kind = new Kind();
				kinds.Add(key, kind);
			}

			return kind;
		}

		public MatOpCmdProp GetSteelMaterial(MaterialSteel material) => new() { ActualId = Enter(material) };

		public MatOpCmdProp GetConcreteMaterial(MaterialConcrete material) => new() { ActualId = Enter(material) };

		/// <summary>No grade gives the empty reference (id 0).</summary>
		public MatOpCmdProp GetHeadedStudGradeMaterial(MaterialHeadedStudGrade? material) => new() { ActualId = material == null ? 0 : Enter(material) };

		public MatOpCmdProp GetReinforcementMaterial(MaterialReinforcement? material) => new() { ActualId = material == null ? 0 : Enter(material) };

		public MatOpCmdProp GetWeldMaterial(MaterialWelding material) => new() { ActualId = Enter(material) };

		public BoltAssemblyOpCmdProp GetBoltAssembly(BoltAssembly boltAssembly) => new() { ActualId = Enter(boltAssembly) };

		public BoltAssemblyOpCmdProp GetAnchorAssembly(AnchorAssembly anchorAssembly) => new() { ActualId = Enter(anchorAssembly) };

		public PinOpCmdProp GetPin(Pin pin) => new() { ActualId = Enter(pin) };

		public CssOpCmdProp GetCrossSection(CrossSection crossSection) => new() { ActualId = Enter(crossSection) };

		/// <summary>The empty reference gives the attached part's grade.</summary>
		public MaterialSteel GetSteelMaterial(MatOpCmdProp material, MaterialSteel? attachedPartGrade = null) =>
			(material == null || material.ActualId == 0) && attachedPartGrade != null ? attachedPartGrade : Find<MaterialSteel>(material);

		public MaterialConcrete GetConcreteMaterial(MatOpCmdProp material) => Find<MaterialConcrete>(material);

		public MaterialHeadedStudGrade GetHeadedStudGradeMaterial(MatOpCmdProp material) =>
			material == null || material.ActualId == 0 ? null : Find<MaterialHeadedStudGrade>(material);

		public MaterialReinforcement GetReinforcementMaterial(MatOpCmdProp material) =>
			material == null || material.ActualId == 0 ? null : Find<MaterialReinforcement>(material);

		public MaterialWelding GetWeldMaterial(MatOpCmdProp material) => Find<MaterialWelding>(material);

		public BoltAssembly GetBoltAssembly(BoltAssemblyOpCmdProp boltAssembly) => Find<BoltAssembly>(boltAssembly);

		public AnchorAssembly GetAnchorAssembly(BoltAssemblyOpCmdProp anchorAssembly) => Find<AnchorAssembly>(anchorAssembly);

		public Pin GetPin(PinOpCmdProp pin) => Find<Pin>(pin);

		public CrossSection GetCrossSection(CssOpCmdProp crossSection) => Find<CrossSection>(crossSection);
	}
}
