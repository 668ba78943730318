/*
 * Drives a modal dialog that saves an element into the user storage. PerformAdd builds a filter
 * from the element's property descriptors, lists the matching user tables, shows a command window
 * bound to this view model, and on confirmation renames the element and runs
 * AddMprlElementIntoUserDBCommand with the chosen table name and a derived group name. The storage
 * and selected table set by PerformAdd are later read by the string indexer, which the window
 * reaches through onValidateData to report blank or clashing names. NewTableCommand opens a nested
 * naming dialog owned by the main one.
 */
namespace SyneLin.MprlClient.Editor.ViewModel {
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using SyneLin.MprlClient.Editor.Util;
    using SyneLin.MprlEditor;
    using SyneLin.MprlEditor.Commands;
    using SyneLin.MprlEditor.View;
    using SyneLin.MprlEditor.View.Commands;
    using SyneLin.MprlModel;
    using SyneLin.MprlModel.StorageManager;
    using SyneLin.MprlService.Commands;
    using PrideZa.Mvvm.Command;
    using PrideZa.NotificationBase.Vm;
    public class AddMprlElementDataToUserDbVm : BindableBase {
        /// <summary>
        /// Selected table as (name, unique id); Guid.Empty marks a table not yet in storage, either
        /// the placeholder default or a name typed through NewTableCommand.
        /// </summary>
        private System.Tuple<string, System.Guid> tableName;

        private string elementName;

        private SyneLin.MprlModel.MprlFilter filter;

        /// <summary>
        /// Set in PerformAdd and queried by the indexer, so name validation only works after
        /// PerformAdd has run.
        /// </summary>
        private SyneLin.MprlModel.IStorage storage;

        /// <summary>
        /// Main dialog, kept in a field so OnNewTableCommand can make it the owner of the naming
        /// dialog; null outside PerformAdd.
        /// </summary>
        private SyneLin.MprlEditor.View.Commands.MprlCommandWindow dlg;

        /// <summary>
        /// Header returned by the add command; left unchanged, null on a new instance, when the
        /// dialog is cancelled.
        /// </summary>
        private SyneLin.MprlModel.IMprlElementHeader myResult;

        private class TableNameVM {
            public string Name { get; set; }
        }

        public void PerformAdd(SyneLin.MprlEditor.Commands.AddMprlElementDataToUserDbArg addMprlElementDataArguments) {
            // Storage is kept in a field because the indexer needs it while the dialog below is
            // open.
            filter = CreateFilter(addMprlElementDataArguments);
            storage = SyneLin.MprlModel.StorageManager.StorageManager.Instance.GetStorageByType(SyneLin.MprlModel.StorageManager.StorageType.User);
            System.Collections.Generic.IList<SyneLin.MprlModel.DatabaseTableDescription> allDbTables = storage.GetDatabaseTree(filter);
            AvailableTables = new System.Collections.ObjectModel.ObservableCollection<System.Tuple<string, System.Guid>>();
            foreach (SyneLin.MprlModel.DatabaseTableDescription desription in allDbTables) {
                AvailableTables.Add(new System.Tuple<string, System.Guid>(desription.TableName, desription.TableUniqueID));
            }

            // With no matching table a single placeholder with Guid.Empty is offered, e.g. a
            // Connection element with country code EC and no Pin.HasPinCap descriptor gives ("EC",
            // Guid.Empty).
            if (!AvailableTables.Any()) {
                AvailableTables.Add(new System.Tuple<string, System.Guid>(GetDefaultTableName(addMprlElementDataArguments), System.Guid.Empty));
            }

            // The first table is preselected; the setter also raises ElementName so validation
            // runs against that table.
            TableName = AvailableTables.First();
            ElementName = addMprlElementDataArguments.MprlElement.Name;
            dlg = new SyneLin.MprlEditor.View.Commands.MprlCommandWindow(onValidateData);
            dlg.MyContent.Content = new SyneLin.MprlEditor.View.Commands.AddMprlElementDataToUserDBCmdView();
            dlg.DataContext = this;
            // Falls back to the shared default owner when the caller gives none; the as cast
            // yields null if that owner is not a Window.
            dlg.Owner = addMprlElementDataArguments.WindowOwner ?? SyneLin.Controls.MessageDialog.DefaultOwner as System.Windows.Window;
            dlg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            dlg.ShowInTaskbar = false;
            dlg.Title = "MPRL";
            dlg.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
            // ShowDialog blocks until the window closes; only an explicit true stores anything,
            // while false or null skip the add.
            bool? dialogResult = dlg.ShowDialog();
            if (dialogResult == true) {
                // The edited name is written into the caller's own element object, which the
                // command then receives.
                addMprlElementDataArguments.MprlElement.Name = ElementName;
                SyneLin.MprlModel.DataContract.PropertyDescriptor materialTypeProperty = addMprlElementDataArguments.MprlElement.Data.FirstOrDefault((SyneLin.MprlModel.DataContract.PropertyDescriptor x) => x.Name == "IMprlMaterial.MaterialType");
                // materialType is null when the descriptor is missing or its value is not a
                // string; it only feeds the group name.
                var materialType = materialTypeProperty?.Value as string;

                SyneLin.MprlService.Commands.AddMprlElementIntoUserDBCommandArg addArgument = new SyneLin.MprlService.Commands.AddMprlElementIntoUserDBCommandArg();
                addArgument.ContainerType = addMprlElementDataArguments.ContainerType;
                addArgument.GroupName = GroupName.GetGroupName(addMprlElementDataArguments.ContainerType, materialType);
                addArgument.MprlElement = addMprlElementDataArguments.MprlElement;
                // Only the name is passed, so a new table with Guid.Empty is identified by its
                // name alone.
                addArgument.TableName = TableName.Item1;
                SyneLin.MprlService.Commands.AddMprlElementIntoUserDBCommand addCommand = new SyneLin.MprlService.Commands.AddMprlElementIntoUserDBCommand();
                myResult = addCommand.Execute(addArgument);
            }

            // Clearing DataContext before disposal detaches the window's bindings from this view
            // model; dlg then stays null until the next PerformAdd.
            dlg.DataContext = null;
            dlg.Dispose();
            dlg = null;
        }

        public SyneLin.MprlModel.IMprlElementHeader Result {
            get {
                return myResult;
            }
        }

        #region binded properties
        public System.Tuple<string, System.Guid> TableName {
            get {
                return tableName;
            }

            set {
                tableName = value;
                // ElementName is raised too because its validation depends on the selected table:
                // one name may clash in one table and not in another.
                this.RaisePropertyChanged("TableName");
                this.RaisePropertyChanged("ElementName");
            }
        }

        /// <summary>
        /// Filled by PerformAdd; OnNewTableCommand appends to it, so it must exist before that
        /// command runs.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<System.Tuple<string, System.Guid>> AvailableTables {
            get;
            set;
        }

        public string ElementName {
            get {
                return elementName;
            }

            set {
                SetProperty(ref elementName, value, "ElementName");
            }
        }

        public ICommand NewTableCommand {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Returns an error message for ElementName, and empty for no error or any other column. A
        /// blank name fails first; a table with Guid.Empty has no rows to check; otherwise the
        /// selected table's rows are searched for an exact, case-sensitive match, e.g. name "A"
        /// against rows "A" and "B" yields the NameConflict text filled with "A".
        /// </summary>
        public string this[string columnName] {
            get {
                if (columnName == "ElementName") {
                    if (string.IsNullOrWhiteSpace(ElementName)) {
                        return SyneLin.MprlClient.Properties.Resources.NameEmpty;
                    }

                    if (System.Guid.Empty == TableName.Item2) {
                        return string.Empty;
                    }

                    SyneLin.MprlModel.IMprlElementHeader tableRow = storage.GetTable(TableName.Item2).FirstOrDefault((SyneLin.MprlModel.IMprlElementHeader el) => el.Name == ElementName);
                    if (tableRow != null) {
                        return string.Format(SyneLin.MprlClient.Properties.Resources.NameConflict, ElementName);
                    }
                }

                return string.Empty;
            }
        }

        private SyneLin.MprlModel.MprlFilter CreateFilter(SyneLin.MprlEditor.Commands.AddMprlElementDataToUserDbArg arg) {
            SyneLin.MprlModel.MprlFilter ret = new SyneLin.MprlModel.MprlFilter();
            ret.ContainerType = arg.ContainerType;
            // Connection and Fasteners filter on both country code and material type; each
            // descriptor must be present with a string value naming an enum member, since
            // Enum.Parse throws otherwise.
            switch (arg.ContainerType) {
                case SyneLin.MprlModel.TableContainerType.Connection:
                    SyneLin.MprlModel.DataContract.PropertyDescriptor countryCodeProperty = arg.MprlElement.Data.FirstOrDefault((SyneLin.MprlModel.DataContract.PropertyDescriptor x) => x.Name == "IMprlMaterial.CountryCode");
                    ret.CountryCodeFilter = (CI.CountryCode)System.Enum.Parse(typeof(CI.CountryCode), countryCodeProperty.Value as string);
                    SyneLin.MprlModel.DataContract.PropertyDescriptor materialTypeProperty = arg.MprlElement.Data.FirstOrDefault((SyneLin.MprlModel.DataContract.PropertyDescriptor x) => x.Name == "IMprlMaterial.MaterialType");
                    ret.MaterialFilter = (SyneLin.MprlModel.MaterialType)System.Enum.Parse(typeof(SyneLin.MprlModel.MaterialType), materialTypeProperty.Value as string);
                    break;
                case SyneLin.MprlModel.TableContainerType.Fasteners:
                    SyneLin.MprlModel.DataContract.PropertyDescriptor countryCodePropertyf = arg.MprlElement.Data.FirstOrDefault((SyneLin.MprlModel.DataContract.PropertyDescriptor x) => x.Name == "IMprlMaterial.CountryCode");
                    ret.CountryCodeFilter = (CI.CountryCode)System.Enum.Parse(typeof(CI.CountryCode), countryCodePropertyf.Value as string);
                    SyneLin.MprlModel.DataContract.PropertyDescriptor materialTypePropertyf = arg.MprlElement.Data.FirstOrDefault((SyneLin.MprlModel.DataContract.PropertyDescriptor x) => x.Name == "IMprlMaterial.MaterialType");
                    ret.MaterialFilter = (SyneLin.MprlModel.MaterialType)System.Enum.Parse(typeof(SyneLin.MprlModel.MaterialType), materialTypePropertyf.Value as string);
                    break;
                case SyneLin.MprlModel.TableContainerType.PosttensionedTendons:
                    SyneLin.MprlModel.DataContract.PropertyDescriptor countryCodePropertyFt = arg.MprlElement.Data.FirstOrDefault((SyneLin.MprlModel.DataContract.PropertyDescriptor x) => x.Name == "IMprlMaterial.CountryCode");
                    // A tendon element without a country code selects the anchor fastener type;
                    // with one, the filter adds that country and the rest-part type.
                    if (countryCodePropertyFt == null) {
                        ret.FastenerTypeFilter = SyneLin.MprlModel.FastenerType.PostTensionedTendonAnchor;
                    } else {
                        ret.CountryCodeFilter = (CI.CountryCode)System.Enum.Parse(typeof(CI.CountryCode), countryCodePropertyFt.Value as string);
                        ret.FastenerTypeFilter = SyneLin.MprlModel.FastenerType.PostTensionedTendonRestPart;
                    }

                    break;
                // Other container types filter on container type alone.
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Names the placeholder table used when storage returns none: "USER" for other container
        /// types, "PIN" when a Pin.HasPinCap descriptor exists, otherwise the text of the country
        /// code value.
        /// </summary>
        private string GetDefaultTableName(SyneLin.MprlEditor.Commands.AddMprlElementDataToUserDbArg arg) {
            switch (arg.ContainerType) {
                case SyneLin.MprlModel.TableContainerType.Connection:
                case SyneLin.MprlModel.TableContainerType.Fasteners:
                case SyneLin.MprlModel.TableContainerType.PosttensionedTendons:
                    break;
                default:
                    return "USER";
            }

            SyneLin.MprlModel.DataContract.PropertyDescriptor countryCodeProperty = arg.MprlElement.Data.FirstOrDefault((SyneLin.MprlModel.DataContract.PropertyDescriptor x) => x.Name == "IMprlMaterial.CountryCode");
            SyneLin.MprlModel.DataContract.PropertyDescriptor pinProperty = arg.MprlElement.Data.FirstOrDefault((SyneLin.MprlModel.DataContract.PropertyDescriptor x) => x.Name == "Pin.HasPinCap");
            if (pinProperty != null) {
                return "PIN";
            }

            if (countryCodeProperty.Value.ToString() == CI.CountryCode.EC.ToString()) {
                return "EC";
            }

            return countryCodeProperty.Value.ToString();
        }

        /// <summary>
        /// Opens a modal naming dialog prefilled with the NewTable resource text; on confirmation
        /// the name becomes a Guid.Empty entry that is selected and appended to AvailableTables.
        /// The using block disposes this inner window.
        /// </summary>
        private void OnNewTableCommand() {
            using (SyneLin.MprlEditor.View.Commands.MprlCommandWindow dlg = new SyneLin.MprlEditor.View.Commands.MprlCommandWindow(null)) {
                AddMprlElementDataToUserDbVm.TableNameVM tableName = new AddMprlElementDataToUserDbVm.TableNameVM() { Name = SyneLin.MprlClient.Properties.Resources.NewTable };
                dlg.MyContent.Content = new SyneLin.MprlEditor.View.EditNameControl();
                dlg.DataContext = tableName;
                // this.dlg is the field, not the local of the same name, so the naming dialog has
                // an owner only while PerformAdd's dialog is open.
                dlg.Owner = this.dlg;
                dlg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                dlg.ShowInTaskbar = false;
                dlg.Title = SyneLin.MprlClient.Properties.Resources.NewTable;
                dlg.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
                bool? dialogResult = dlg.ShowDialog();
                if (dialogResult.HasValue && dialogResult.Value) {
                    TableName = new System.Tuple<string, System.Guid>(tableName.Name, System.Guid.Empty);
                    AvailableTables.Add(TableName);
                    base.RaisePropertyChanged("TableName");
                }
            }
        }

        /// <summary>
        /// Validation callback handed to the main window; an empty string means the name is valid.
        /// </summary>
        private string onValidateData() {
            return this["ElementName"];
        }

        public AddMprlElementDataToUserDbVm() {
            // The command is created here so it is ready before PerformAdd binds the dialog to
            // this view model.
            this.NewTableCommand = new DelegateCommand(OnNewTableCommand);
        }
    }
}
