using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using PrideZa.CssData.Shapes;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.LibItemsInProjectEditor.Services;
using PrideZa.UserMprl.StructModelAdapter.Materials;
using SyneLin.MprlManager;
using MaterialType = CI.StructModel.Libraries.Material.MaterialType;

namespace PrideZa.ModelCoordinator.LegacyDialogHost
{
	/// <summary>
	/// General cross-sections edited as the WS applications edit them: a grid of the section's parts
	/// with each part's placement (offsets, rotation, mirroring) and its material, chosen among the
	/// store's materials.
	/// </summary>
	public sealed class GcssSupport : IGcssSupport
	{
		private readonly WsMaterialStore store;

		/// <param name="store">The materials the parts may take.</param>
		/// <param name="mprl">The material and profile library of the parts' shapes.</param>
		public GcssSupport(WsMaterialStore store, MprlManager mprl)
		{
			this.store = store;
			Mprl = mprl;
		}

		/// <summary>The material and profile library of the parts' shapes.</summary>
		public MprlManager Mprl { get; }

		public int DefaultSteelMaterialId => store.GetDefaultData(MaterialType.cmmSteel).Id;

		/// <summary>Shows the editor; the edited section and its part materials (in part order), or null when cancelled.</summary>
		public EditButtonPropertyValue Edit(EditButtonPropertyValue data)
		{
			GeneralCrossSectionShapeData shape = data.Shape.Data;
			var rows = new ObservableCollection<PartRow>(shape.Components.Values.Zip(data.Materials, (c, m) => new PartRow
			{
				Id = c.Id,
				Name = c.Name,
				OffsetY = c.OffsetY,
				OffsetZ = c.OffsetZ,
				Rotation = c.Rotation,
				MirrorY = c.MirrorY,
				MirrorZ = c.MirrorZ,
				MaterialId = m,
			}));

			var grid = new DataGrid
			{
				ItemsSource = rows,
				AutoGenerateColumns = false,
				CanUserAddRows = false,
				CanUserDeleteRows = false,
				Height = 240,
			};
			grid.Columns.Add(new DataGridTextColumn { Header = "Part", Binding = new Binding(nameof(PartRow.Name)), IsReadOnly = true });
			grid.Columns.Add(new DataGridTextColumn { Header = "Offset Y [m]", Binding = new Binding(nameof(PartRow.OffsetY)) });
			grid.Columns.Add(new DataGridTextColumn { Header = "Offset Z [m]", Binding = new Binding(nameof(PartRow.OffsetZ)) });
			grid.Columns.Add(new DataGridTextColumn { Header = "Rotation [rad]", Binding = new Binding(nameof(PartRow.Rotation)) });
			grid.Columns.Add(new DataGridCheckBoxColumn { Header = "Mirror Y", Binding = new Binding(nameof(PartRow.MirrorY)) });
			grid.Columns.Add(new DataGridCheckBoxColumn { Header = "Mirror Z", Binding = new Binding(nameof(PartRow.MirrorZ)) });
			grid.Columns.Add(new DataGridComboBoxColumn
			{
				Header = "Material",
				ItemsSource = store.Materials,
				DisplayMemberPath = "IdMprl.Name",
				SelectedValuePath = "Id",
				SelectedValueBinding = new Binding(nameof(PartRow.MaterialId)),
			});

			var window = LegacyDialogWindow.Create("General cross-section", grid, () => grid.CommitEdit(DataGridEditingUnit.Row, true));
			if (window.ShowDialog() != true)
			{
				return null;
			}

			foreach (PartRow row in rows)
			{
				GeneralCrossSectionShapeData.Component component = shape.Components[row.Id];
				component.OffsetY = row.OffsetY;
				component.OffsetZ = row.OffsetZ;
				component.Rotation = row.Rotation;
				component.MirrorY = row.MirrorY;
				component.MirrorZ = row.MirrorZ;
			}

			return new EditButtonPropertyValue
			{
				Shape = new ShapeSteelGcss(shape),
				Materials = shape.MaterialsInPartOrder(partId => rows.First(r => r.Id == partId).MaterialId),
			};
		}

		/// <summary>A part of the section as the grid edits it.</summary>
		public sealed class PartRow
		{
			public int Id { get; set; }

			public string Name { get; set; }

			public double OffsetY { get; set; }

			public double OffsetZ { get; set; }

			public double Rotation { get; set; }

			public bool MirrorY { get; set; }

			public bool MirrorZ { get; set; }

			public int MaterialId { get; set; }
		}
	}
}
