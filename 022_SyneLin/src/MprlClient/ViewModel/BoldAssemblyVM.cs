/*
 * Wraps a bolt assembly element for data binding, exposing its bolt, bolt grade, nut, washer and
 * preload settings. Each chosen item is kept on the element as a table ID plus element ID pair,
 * and getters turn that pair back into an entry through GetElement, which searches the injected
 * storage and then file storage. OnSelectBoltGrade opens a picker filtered by the element's
 * country code and stores the choice through BoltGrade.
 */
using CommunityToolkit.Mvvm.Input;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.StorageManager;
using PrideZa.NotificationBase;
using PrideZa.NotificationBase.Vm;
using System;
using System.Linq;
using System.Windows.Controls;

namespace SyneLin.MprlClient.ViewModel
{
	public partial class BoldAssemblyVM :  BindableBase
	{
		IBoltAssembly _elem;
		private IStorage _storage;

		public BoldAssemblyVM(IBoltAssembly elem, IStorage storage)
		{
			_elem = elem;
			this._storage = storage;
		}

		public IBoltAssembly Element => _elem;

		public string SelectedBolt
		{
			get
			{
				// Gives an empty string instead of null when the pair cannot be resolved; this
				// property has no setter and raises no change notification.
				IMprlElementHeader element = this.GetElement(_elem.SelectedBoltTableID, _elem.SelectedBoltID);
				return element == null ? "" : element.Name;
			}
		}

		/// <summary>
		/// The toolkit generates a SelectBoltGradeCommand property from this method for the view to
		/// bind to.
		/// </summary>
		[RelayCommand]
		void OnSelectBoltGrade()
		{
			var dlg = new MprlComponents.MprlClient(StorageType.File, null, StorageType.File, null);
			var filter = new MprlModel.MprlFilter
			{
				ContainerType = MprlModel.TableContainerType.Assembly,
				MaterialFilter = MprlModel.MaterialType.Bolt,
				CountryCodeFilter = Element.CountryCode
			};

			dlg.ShowDialog(filter, System.Windows.Application.Current.MainWindow);
			// SelectedItem stays null when nothing is picked, which leaves the current grade
			// unchanged; the setter reads both IDs from its value.
			if (dlg.SelectedItem != null)
			{
				BoltGrade = dlg.SelectedItem;
			}
		}

		public IMprlElementHeader BoltGrade
		{
			get
			{
				return GetElement(_elem.BoltGradeTableID, _elem.BoltGradeID);
			}
			set
			{
				_elem.BoltGradeTableID = value.DatabaseTableUniqueId;
				_elem.BoltGradeID = value.UniqueElementId;
				RaisePropertyChanged(nameof(BoltGrade));
			}
		}

		public bool Preloaded
		{
			get
			{
				// Needs the wrapped element to also implement IBoltAssembly2, because the as cast
				// gives null otherwise.
				return (Element as IBoltAssembly2).Preloaded;
			}

			set
			{
				(Element as IBoltAssembly2).Preloaded = value;
			}
		}

		public IMprlElementHeader SelectedNut
		{
			get
			{
				return GetElement(_elem.SelectedNutTableID, _elem.SelectedNutID);
			}
			set
			{
				_elem.SelectedNutTableID = value.DatabaseTableUniqueId;
				_elem.SelectedNutID = value.UniqueElementId;
				RaisePropertyChanged(nameof(SelectedNut));
			}
		}

		public bool WasherAtHeat
		{
			get
			{
				return _elem.WasherAtHeat;
			}

			set
			{
				_elem.WasherAtHeat = value;
			}
		}

		public bool WasherAtNut
		{
			get
			{
				return _elem.WasherAtNut;
			}

			set
			{
				_elem.WasherAtNut = value;
			}
		}

		public IMprlElementHeader SelectedWasher
		{
			get
			{
				return GetElement(_elem.SelectedWasherTableID, _elem.SelectedWasherID);
			}
			set
			{
				_elem.SelectedWasherTableID = value.DatabaseTableUniqueId;
				_elem.SelectedWasherID = value.UniqueElementId;
				RaisePropertyChanged(nameof(SelectedWasher));
			}
		}

		/// <summary>
		/// The table is looked up in the injected storage first, then in file storage. Returns null
		/// when the table or the entry with elemID is not found.
		/// </summary>
		IMprlElementHeader GetElement(Guid tableID, Guid elemID)
		{
			var tableData = _storage.GetTable(tableID);
			if (tableData == null)
			{
				tableData = StorageManager.Instance.GetStorageByType(StorageType.File).GetTable(tableID);
			}

			// Takes the first entry with a matching ID; a missing table or entry gives null.
			return tableData?.FirstOrDefault(x => x.UniqueElementId == elemID);
		}
	}

}
