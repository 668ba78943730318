/*
 * Shows a fixed list of combination descriptions in a flow-document Section: the list is passed to
 * the constructor and bound to sectionListControl whenever the DataContext changes.
 */
using CI.StructModel.Loading;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.Results {
    public partial class DangerousCombiListPresenter : Section {
        IList<CombiDescription> dangerCombiList;

        /// <summary>
        /// The list is not bound here; it reaches the control only after the first DataContext
        /// change, and the new DataContext value itself is ignored.
        /// </summary>
        public DangerousCombiListPresenter(IList<CombiDescription> dangerCombiList) : base() {
            InitializeComponent();
            this.dangerCombiList = dangerCombiList;
            DataContextChanged += OnDataContextChanged;
        }

        void SetItemsSource() {
            sectionListControl.ItemsSource = dangerCombiList;
        }

        private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            (sender as DangerousCombiListPresenter).SetItemsSource();
        }
    }
}
