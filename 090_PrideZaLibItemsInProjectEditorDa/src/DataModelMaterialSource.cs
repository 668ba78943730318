/*
 * Keeps data model materials under small integer ids for cross-section editing. Ids start at 1 and
 * are given out in registration order, and each material's Guid is mapped to its id. Registering
 * the same Guid twice therefore returns the first id. Materials exposes as references only
 * materials with a known slot kind. AddOrReuse registers a material and notifies listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CI;
using PrideZa.CssData.Materials;
using PrideZa.CssData.Shapes;
using PrideZa.DataModel;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.Concrete;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Timber;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.LibItemsInProjectEditor.DataModelAdapter.Conversion
{
	public sealed class DataModelMaterialSource : IMaterialSource, IMaterialDefaultsProvider
	{
		private readonly Dictionary<int, MaterialBase> _byId = new();
		private readonly Dictionary<Guid, int> _idByGuid = new();
		private readonly CountryCode _countryCode;
		/// <summary>
		/// Only ever incremented, so an id is never handed out twice, for example 1, 2, 3 for three
		/// distinct materials.
		/// </summary>
		private int _nextId = 1;

		public DataModelMaterialSource(IReadOnlyList<MaterialBase> materials, CountryCode countryCode)
		{
			_countryCode = countryCode;
			foreach (var material in materials)
			{
				Register(material);
			}
		}

		public event Action? Changed;

		/// <summary>
		/// Rebuilt on every access. Materials whose kind has no slot give a null reference and are
		/// filtered out.
		/// </summary>
		public IReadOnlyList<MaterialRef> Materials => _byId
			.Select(kv => ToRef(kv.Key, kv.Value))
			.OfType<MaterialRef>()
			.ToList();

		public CountryCode CountryCode => _countryCode;

		/// <summary>
		/// Falls back to a placeholder when no registered material has that slot kind.
		/// </summary>
		public MaterialRef GetDefault(MaterialSlotType slotType) =>
			Materials.FirstOrDefault(r => r.Type == slotType) ?? MaterialRef.Placeholder(slotType);

		public MaterialBase? GetMaterial(int id) => _byId.GetValueOrDefault(id);

		public int? GetId(MaterialBase material) =>
			_idByGuid.TryGetValue(material.Id, out var id) ? id : null;

		public MaterialRef AddOrReuse(MaterialBase material)
		{
			var id = Register(material);
			// Raised on every call, including when the material was already registered.
			Changed?.Invoke();
			// The material stays registered even when its kind has no slot and the call throws.
			return ToRef(id, material)
				?? throw new ArgumentException($"Material '{material.Name}' has no cross-section slot kind.", nameof(material));
		}

		private int Register(MaterialBase material)
		{
			if (_idByGuid.TryGetValue(material.Id, out var id))
				return id;

			id = _nextId++;
			_byId[id] = material;
			_idByGuid[material.Id] = id;
			return id;
		}

		public static MaterialSlotType? SlotTypeOf(MaterialBase material) => material switch
		{
			MaterialSteel => MaterialSlotType.Steel,
			MaterialConcrete => MaterialSlotType.Concrete,
			MaterialTimber => MaterialSlotType.Timber,
			MaterialWelding => MaterialSlotType.Welding,
			_ => null,
		};

		private static MaterialRef? ToRef(int id, MaterialBase material) =>
			SlotTypeOf(material) is { } type
				? new MaterialRef(id, type, material.Name, id, true)
				: null;
	}
}
