/*
 * Backs a Prism dialog that collects a cross-section name and a target table for saving.
 * OnDialogOpened supplies the tables, the add-table and name-validation callbacks, and the initial
 * name. OK closes with the name and table only when the name passes validation and a table is
 * selected; Cancel closes with a Cancel result.
 */
using CommunityToolkit.Mvvm.Input;
using PrideZa.UserMprl.Infrastructure.Entities;
using Prism.Services.Dialogs;
using System.Collections.ObjectModel;
using CI.UI.Common.Dialogs.ViewModels;
using PrideZa.IoC;
using PrideZa.Translation;

using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
    public partial class MPRLSaveCssDialogVM : DialogViewModelBase
    {
        /// <summary>
        /// Both callbacks come from the dialog parameters; a null add-table callback makes the add
        /// command do nothing.
        /// </summary>
        Func<Table> _addTableFunc;
        Func<string, bool> _validateCssName;

        public MPRLSaveCssDialogVM()
        {
            Title = "MPRL";
            Tables = new ObservableCollection<Table>();
        }

        private string _name = "";
        public string Name
        {
            get => _name;
            set
            {
                if (SetProperty(ref _name, value))
                {
                    // The validator is called on every change, so Name must not change before
                    // OnDialogOpened has set _validateCssName.
                    InvalidName = !_validateCssName(Name);
                    // Raised even when InvalidName keeps its value, because the message embeds the
                    // current Name text.
                    RaisePropertyChanged(nameof(CssNameNotValidMsg));
                }
            }
        }

        public ObservableCollection<Table> Tables { get; }

        private bool _invalidName = false;
        public bool InvalidName
        {
            get => _invalidName;
            private set
            {
                if (SetProperty(ref _invalidName, value))
                {
                    RaisePropertyChanged(nameof(CssNameNotValidMsg));
                }
            }
        }

        public string CssNameNotValidMsg => string.Format(Resources.MPRL_InvalidCssNamePrompt, Name);

        private Table _selectedTable;
        public Table SelectedTable
        {
            get => _selectedTable;
            set => SetProperty(ref _selectedTable, value);
        }

        [RelayCommand]
        private void OnAddTable()
        {
            if (_addTableFunc is null)
            {
                return;
            }
            Table table = _addTableFunc.Invoke();
            if (table != null)
            {
                Tables.Add(table);
                SelectedTable = table;
            }
        }

        [RelayCommand]
        private void OnOk()
        {
            // Validation runs again here because setting Name does not always validate: an initial
            // name of "" equals the field's starting value, so SetProperty returns false and the
            // validator is skipped.
            InvalidName = !_validateCssName(Name);
            if (InvalidName)
            {
                return;
            }
            // With no table selected the dialog simply stays open.
            if (SelectedTable is null)
            {
                return;
            }
            RaiseRequestClose(new DialogResult(ButtonResult.OK, new MPRLSaveCssDialogResultParameters(Name, SelectedTable)));
        }

        [RelayCommand]
        private void OnCancel()
        {
            RaiseRequestClose(new DialogResult(ButtonResult.Cancel));
        }

        public override void OnDialogOpened(IDialogParameters parameters)
        {
            // Tables are filled before the first one is selected, and the name is set last, after
            // the validator it calls has been stored.
            Tables.AddRange(parameters.GetValue<IEnumerable<Table>>("tables"));
            SelectedTable = Tables.FirstOrDefault();

            _addTableFunc = parameters.GetValue<Func<Table>>("addTableFunc");
            _validateCssName = parameters.GetValue<Func<string, bool>>("validateName");
            Name = parameters.GetValue<string>("name");
        }
    }
}
