using System;
using System.Collections.Generic;
using System.Linq;
using CI.StructModel.Libraries.Material;
using SyneLin.WsLibCssService;

namespace PrideZa.UserMprl.StructModelAdapter.Materials
{
	/// <summary>
	/// The materials a cross-section editor may give its parts: the project's materials (WS data) under
	/// their project ids, the design code they follow, and the default material of each kind.
	/// </summary>
	public sealed class WsMaterialStore
	{
		private readonly List<MaterialData> materials;
		private readonly Func<MaterialType, MaterialData> defaultOfType;

		/// <param name="materials">The project's materials.</param>
		/// <param name="codeType">The design code the materials follow.</param>
		/// <param name="defaultOfType">The default material of a kind none of <paramref name="materials"/> is of; null when there is none.</param>
		public WsMaterialStore(List<MaterialData> materials, CodeType codeType, Func<MaterialType, MaterialData> defaultOfType)
		{
			this.materials = materials;
			CodeType = codeType;
			this.defaultOfType = defaultOfType;
		}

		public CodeType CodeType { get; }

		/// <summary>The materials, in the order given.</summary>
		public IReadOnlyList<MaterialData> Materials => materials;

		/// <summary>The default material of <paramref name="type"/>: the first of that kind.</summary>
		/// <exception cref="InvalidOperationException">The store has no material of that kind and no default for it.</exception>
		public MaterialData GetDefaultData(MaterialType type)
		{
			return materials.FirstOrDefault(m => m.IdMprl?.Type == type)
				?? defaultOfType?.Invoke(type)
				?? throw new InvalidOperationException($"There is no material of kind {type}.");
		}

		/// <summary>The material of project id <paramref name="id"/>.</summary>
		/// <exception cref="KeyNotFoundException">No material has that id.</exception>
		public MaterialData GetWs(int id)
		{
			return materials.FirstOrDefault(m => m.Id == id)
				?? throw new KeyNotFoundException($"There is no material of id {id}.");
		}
	}
}
