using System;
using System.Collections.Generic;
using System.Linq;
using CI;
using SyneLin.MPRL;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;

namespace SyneLin.MprlManager
{
	/// <summary>
	/// One table of the library: the elements of one kind (its container), for one country, of one
	/// material or fastener type where the kind has those.
	/// </summary>
	public sealed record MprlTable(
		Guid Id,
		string Name,
		TableContainerType ContainerType,
		CountryCode CountryCode,
		IReadOnlyList<IMprlElement> Elements)
	{
		/// <summary>The material type of a material table.</summary>
		public MaterialType? MaterialType { get; init; }

		/// <summary>The fastener type of a fastener table.</summary>
		public FastenerType? FastenerType { get; init; }
	}

	/// <summary>
	/// The material and profile library over the tables it is given. A lookup walks the tables in
	/// the order given and the elements of each in their order, and returns the first that matches.
	/// </summary>
	public class MprlManager : IMprlManager, IMprlProfileLookup
	{
		private readonly IReadOnlyList<MprlTable> _tables;

		/// <summary>The library over the tables of the default storage (<see cref="SyneLin.MprlModel.StorageManager.StorageManager.DefaultStorageType"/>).</summary>
		public MprlManager()
			: this(SyneLin.MprlModel.StorageManager.StorageManager.DefaultStorageType)
		{
		}

		public MprlManager(IEnumerable<MprlTable> tables)
		{
			_tables = tables?.ToList() ?? throw new ArgumentNullException(nameof(tables));
		}

		/// <summary>The library over the tables of the storage <paramref name="storageType"/>, as they are at each lookup.</summary>
		public MprlManager(SyneLin.MprlModel.StorageManager.StorageType storageType)
		{
			_tables = MprlStorages.Tables(storageType);
		}

		/// <inheritdoc />
		public IMprlElement GetMprlElement(string name, Guid id, IMprlFilter filter, string[] tableNames = null)
		{
			foreach (MprlTable table in _tables)
			{
				if (tableNames != null && !tableNames.Contains(table.Name, StringComparer.Ordinal))
				{
					continue;
				}

				if (filter != null && !Admits(filter, table))
				{
					continue;
				}

				foreach (IMprlElement element in table.Elements)
				{
					if ((id == Guid.Empty || element.Id == id)
						&& (name == null || string.Equals(element.Name, name, StringComparison.Ordinal))
						&& (filter == null || OfCrossSectionType(filter.CrossSectionTypeFilter, element)))
					{
						return element;
					}
				}
			}

			return null;
		}

		/// <inheritdoc />
		public IMprlElement GetMprlElement(Guid tableId, Guid elementId)
		{
			MprlTable table = _tables.FirstOrDefault(t => t.Id == tableId);
			return table?.Elements.FirstOrDefault(e => e.Id == elementId);
		}

		/// <inheritdoc />
		public IMprlCrossSection GetCrossSection(string name, Guid id)
		{
			return GetMprlElement(name, id, new MprlFilter { ContainerType = TableContainerType.CrossSection }) as IMprlCrossSection;
		}

		private static bool Admits(IMprlFilter filter, MprlTable table)
		{
			// A table of no country holds for every country, and no country in the filter admits
			// every table.
			if (filter.CountryCodeFilter != CountryCode.None && table.CountryCode != CountryCode.None
				&& filter.CountryCodeFilter != table.CountryCode)
			{
				return false;
			}

			if (filter.MaterialFilter is MaterialType material
				&& (table.MaterialType is not MaterialType tableMaterial || Normalized(material) != Normalized(tableMaterial)))
			{
				return false;
			}

			if (filter.FastenerTypeFilter is FastenerType fastener && table.FastenerType != fastener)
			{
				return false;
			}

			ContainerKind wanted = KindOf(filter.ContainerType);
			ContainerKind held = KindOf(table.ContainerType);
			return wanted switch
			{
				// Database covers every library table, not the project's own.
				ContainerKind.Library => held != ContainerKind.Project,
				ContainerKind.Other => filter.ContainerType == table.ContainerType,
				_ => wanted == held,
			};
		}

		private static bool OfCrossSectionType(CssType wanted, IMprlElement element)
		{
			return wanted == CssType.ALL || (element is IMprlCrossSection css && css.CrossSectionType == wanted);
		}

		/// <summary>
		/// The callers spell one material type in several ways (Steel, STEEL; BoltGrade,
		/// BOLT_GRADE); they are compared without case and underscores.
		/// </summary>
		private static string Normalized(MaterialType type) => type.ToString().Replace("_", string.Empty).ToUpperInvariant();

		private static ContainerKind KindOf(TableContainerType type) => type switch
		{
			TableContainerType.Database => ContainerKind.Library,
			TableContainerType.Project => ContainerKind.Project,
			TableContainerType.MATERIAL or TableContainerType.Property => ContainerKind.Material,
			TableContainerType.CROSS_SECTION or TableContainerType.CrossSection or TableContainerType.Css => ContainerKind.CrossSection,
			TableContainerType.BOLTS_WELDS or TableContainerType.FastenersDatabase or TableContainerType.Fasteners
				or TableContainerType.Assembly => ContainerKind.Fastener,
			_ => ContainerKind.Other,
		};

		private enum ContainerKind
		{
			Library,
			Project,
			Material,
			CrossSection,
			Fastener,
			Other,
		}
	}
}
