using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using CI.ApplicationSettings.PreDesign;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionRestApi.Mapping.CrossSections
{
	/// <summary>
	/// Provides the metadata for parametric cross-sections by querying the
	/// geometry engine library instead of hard-coding dimension lists. The list of
	/// shape names is curated (the shapes an API consumer may author), but the
	/// dimension names and the library's defaults always come from the library, so
	/// they cannot drift from the actual geometry definitions.
	/// </summary>
	public static class ParametricShapeCatalog
	{
		/// <summary>
		/// The shapes a consumer may author, in display order.
		/// </summary>
		private static readonly string[] AuthorableShapeNames =
		{
			"Iw", "Iwn", "Tw",
			"BoxFl", "BoxWeb", "BoxDelta", "BoxTriangle",
			"RolledIPar", "RolledUPar", "RolledLPar", "RolledRhsPar",
			"SteelTubeShape", "SteelCircle",
			"CFC", "CFCp", "CFL", "CFOmega", "CFRegPolygon", "CFSigma", "CFU",
			"CFZ", "CFZed", "CFRhs", "CF2Co", "CF2Cpo", "CFLgen",
		};

		/// <summary>
		/// Dimension slots a shape reserves to itself and does not expose in its
		/// parameter block. <c>SteelTubeShape</c> declares an <c>Alfa</c> slot that
		/// is kept hidden.
		/// </summary>
		private static readonly IReadOnlyDictionary<string, string[]> HiddenSlotNames =
			new Dictionary<string, string[]>
			{
				["SteelTubeShape"] = new[] { "Alfa" },
			};

		/// <summary>
		/// The names of the shapes a consumer may author, in display order.
		/// </summary>
		public static IReadOnlyList<string> ShapeNames
		{
			get { return AuthorableShapeNames; }
		}

		internal static bool IsAuthorable(string shapeType)
		{
			// Ordinal, case-sensitive match, so a null or differently cased name is not
			// authorable.
			return Array.Exists(AuthorableShapeNames,
				name => string.Equals(name, shapeType, StringComparison.Ordinal));
		}

		internal static bool IsHiddenSlot(string shapeType, string slotName)
		{
			// shapeType must not be null, since the dictionary lookup throws on a null key. A null
			// slotName is never hidden.
			return slotName != null
				&& HiddenSlotNames.TryGetValue(shapeType, out string[] names)
				&& Array.Exists(names, name => string.Equals(name, slotName, StringComparison.Ordinal));
		}

		/// <summary>
		/// Dimension display names for a library shape, indexed by its numeric slot
		/// value. The names are resolved once per shape and cached; a shape the
		/// library cannot create yields an empty map.
		/// </summary>
		public static IReadOnlyDictionary<int, string> DimensionNamesFor(Guid libraryId)
		{
			// Failures are cached too: the empty map from the catch is stored, so a shape that
			// fails once keeps no names for the life of the process. When first calls race, the
			// factory may run more than once, but only one result is kept.
			return NamesByShape.GetOrAdd(libraryId, id =>
			{
				try
				{
					var data = CssItemFactory.Create(id);
					return SlotNamesOf(data.GetType());
				}
				catch
				{
					// An unresolvable shape contributes no names.
					return new Dictionary<int, string>();
				}
			});
		}

		/// <summary>
		/// Dimension display names of a shape type, indexed by its numeric slot
		/// value. The names are taken from the slot enum of the nearest type in the
		/// inheritance chain that declares nested enums.
		/// </summary>
		/// <remarks>
		/// A shape's slot enum may be declared on a base geometry type instead of the
		/// leaf, so the lookup walks the inheritance chain. When several constants
		/// share a slot index, the first one is reported.
		/// </remarks>
		public static IReadOnlyDictionary<int, string> SlotNamesOf(Type shapeType)
		{
			// Climbs from the given type up to object. Types with no nested enums are skipped.
			for (Type current = shapeType; current != null; current = current.BaseType)
			{
				List<Type> declaredEnums = current
					.GetNestedTypes(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
					.Where(nested => nested.IsEnum)
					.ToList();
				if (declaredEnums.Count == 0)
				{
					continue;
				}
				// The walk stops at the first type that declares any nested enum. If none of that
				// type's enums qualifies, an empty map is returned and base types are not
				// searched.
				Type slotEnum = SlotEnumAmong(declaredEnums);
				return slotEnum == null
					? new Dictionary<int, string>()
					: Enum.GetValues(slotEnum)
						.Cast<object>()
						.GroupBy(value => (int)value)
						.ToDictionary(group => group.Key, group => group.First().ToString());
			}
			return new Dictionary<int, string>();
		}

		/// <summary>
		/// The enum holding a shape's parameter slots among those it declares:
		/// preferably the enum the library names <c>Param</c>, otherwise the shape's
		/// only declared enum. When neither applies, no slot enum is chosen.
		/// </summary>
		private static Type SlotEnumAmong(IReadOnlyList<Type> declaredEnums)
		{
			// Exact, case-sensitive name comparison.
			Type slotEnum = declaredEnums.FirstOrDefault(candidate => candidate.Name == SlotEnumName);
			if (slotEnum == null)
			{
				if (declaredEnums.Count != 1)
				{
					return null;
				}
				slotEnum = declaredEnums[0];
			}
			return slotEnum;
		}

		private const string SlotEnumName = "Param";

		/// <summary>
		/// Enum-valued dimension choices, indexed by numeric slot value, taken from
		/// the shape's own define records. When several records share a slot, the
		/// first one is used. Cached per library like the names.
		/// </summary>
		public static IReadOnlyDictionary<int, IReadOnlyList<string>> EnumOptionsFor(Guid libraryId)
		{
			return EnumOptionsByShape.GetOrAdd(libraryId, id =>
			{
				try
				{
					var data = CssItemFactory.Create(id);
					// Records without choices are dropped before grouping, so a slot takes the
					// first record that has choices, not simply its first record. The options keep
					// the record's order.
					return data.Define(default(PreferredRounding)).Define
						.Where(record => record.EnumDef != null && record.EnumDef.Count > 0)
						.GroupBy(record => record.Id)
						.ToDictionary(
							group => group.Key,
							group => (IReadOnlyList<string>)group.First().EnumDef.Select(option => option.Value).ToList());
				}
				catch
				{
					// An unresolvable shape contributes no options.
					return new Dictionary<int, IReadOnlyList<string>>();
				}
			});
		}

		/// <summary>
		/// Names each library shape resolves to, once — or an empty map when the
		/// library cannot supply the shape.
		/// </summary>
		private static readonly ConcurrentDictionary<Guid, IReadOnlyDictionary<int, string>> NamesByShape =
			new ConcurrentDictionary<Guid, IReadOnlyDictionary<int, string>>();

		/// <summary>
		/// Cached per library id the same way as NamesByShape, including empty results from
		/// failures.
		/// </summary>
		private static readonly ConcurrentDictionary<Guid, IReadOnlyDictionary<int, IReadOnlyList<string>>> EnumOptionsByShape =
			new ConcurrentDictionary<Guid, IReadOnlyDictionary<int, IReadOnlyList<string>>>();

		/// <summary>
		/// The geometry-engine defaults for a shape, mapped into the request
		/// definition.
		/// </summary>
		public static PrideZa.Api.Connection.Model.Material.ConCrossSectionParametricDefinition Template(string shapeType)
		{
			// Every call builds fresh defaults from the library; nothing here is cached. The cast
			// throws if the mapper returns another definition type.
			Guid shapeId = ParametricCrossSectionBuilder.ResolveShapeGuid(shapeType);
			LibItemData defaults = ParametricCrossSectionBuilder.CreateShapeDefaults(shapeId, shapeType).Item2;
			var cssData = ParametricCrossSectionBuilder.ToCssData(shapeId, defaults);
			return (PrideZa.Api.Connection.Model.Material.ConCrossSectionParametricDefinition)
				CrossSectionDefinitionMapper.Map(cssData, null);
		}
	}
}
