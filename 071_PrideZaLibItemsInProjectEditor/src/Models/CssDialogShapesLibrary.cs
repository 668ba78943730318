using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PrideZa.CssData.Data;
using PrideZa.CssData.Shapes;
using PrideZa.CssShapes.Models;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.UserMprl;
using PrideZa.UserMprl.Infrastructure.Entities;
using SyneLin.WsBase.Properties;
using SyneLin.WsBase.Settings;

namespace PrideZa.LibItemsInProjectEditor.Models
{
	/// <summary>
	/// The library sections the shape browser offers to a shape control: the user library's tables of
	/// the shape types the control asks for, each a group of its sections, marked favourite as the
	/// shared settings keep them.
	/// </summary>
	public sealed class CssDialogShapesLibrary
	{
		private readonly IUserMprlDatabaseService _userMprl;

		public CssDialogShapesLibrary(IUserMprlDatabaseService userMprl)
		{
			_userMprl = userMprl;
		}

		/// <summary>The groups loaded by the last <see cref="InitializeShapeDialogValues"/>.</summary>
		public IReadOnlyList<CssShapeDialogValue> ShapeDialogValues { get; private set; } = Array.Empty<CssShapeDialogValue>();

		/// <summary>True when there is a section to pick.</summary>
		public bool CanOpenShapeDialog => ShapeDialogValues.Any(v => v.Values.Count > 0);

		/// <summary>Loads the groups for the shape types of <paramref name="control"/>; returns <see cref="CanOpenShapeDialog"/>.</summary>
		public bool InitializeShapeDialogValues(ShapeControlValue control)
		{
			ISet<string> favorites = FavoriteCrossSectionsXml.Read(SharedAppSettings.Default.FavoritesCrossSections);
			IReadOnlyList<Guid> shapeIds = control?.DialogInputs?.ShapeTypeIds ?? Array.Empty<Guid>();

			// The library's queries are asynchronous; they run off the calling (UI) thread so that
			// waiting here cannot block their continuations.
			List<CssShapeDialogValue> values = Task.Run(() => LoadAsync(shapeIds, favorites)).GetAwaiter().GetResult();
			ShapeDialogValues = values;
			return CanOpenShapeDialog;
		}

		private async Task<List<CssShapeDialogValue>> LoadAsync(IReadOnlyList<Guid> shapeIds, ISet<string> favorites)
		{
			var groups = new List<CssShapeDialogValue>();
			bool all = shapeIds.Count == 0;

			if (all)
			{
				AddGroups(groups, await _userMprl.CssQueryService.GetAllAndTables(), favorites);
			}
			else
			{
				foreach (Guid shapeId in shapeIds.Where(id => id != ShapeSteelGcss.Id))
					AddGroups(groups, await _userMprl.CssQueryService.GetAllAndTables(shapeId), favorites);
			}

			if (all || shapeIds.Contains(ShapeSteelGcss.Id))
			{
				foreach (KeyValuePair<Table, List<GeneralCrossSection>> table in await _userMprl.GcssQueryService.GetAllAndTables())
				{
					groups.Add(new CssShapeDialogValue(
						table.Key.Name,
						CssShapeDialogValue.Sources.Custom,
						favorites.Contains(table.Key.Name),
						table.Value.Select(g => new CssShapeDialogValue2(new CssRefNamed(new CssRef.Custom(g.Id, true), g.Name))).ToList()));
				}
			}

			return groups;
		}

		private static void AddGroups(List<CssShapeDialogValue> groups, Dictionary<Table, List<CrossSection>> tables, ISet<string> favorites)
		{
			foreach (KeyValuePair<Table, List<CrossSection>> table in tables)
			{
				groups.Add(new CssShapeDialogValue(
					table.Key.Name,
					CssShapeDialogValue.Sources.Custom,
					favorites.Contains(table.Key.Name),
					table.Value.Select(c => new CssShapeDialogValue2(new CssRefNamed(new CssRef.Custom(c.Id, false), c.Name))).ToList()));
			}
		}
	}
}
