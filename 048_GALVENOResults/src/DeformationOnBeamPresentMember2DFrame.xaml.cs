/*
 * Flow-document Section that sets PresentationControl's item source to its own DataContext each
 * time the DataContext changes.
 */
using System.Windows;
using System.Windows.Documents;


namespace GALVENO.Results {
    public partial class DeformationOnBeamPresentMember2DFrame : Section {

        public DeformationOnBeamPresentMember2DFrame() : base() {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        void SetItemsSource() {
            // Values that are not IEnumerable, null included, are ignored and the previous
            // ItemsSource remains.
            if (this.DataContext is System.Collections.IEnumerable)
                PresentationControl.ItemsSource = this.DataContext as System.Collections.IEnumerable;
        }

        private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            (sender as DeformationOnBeamPresentMember2DFrame).SetItemsSource();
        }
    }
}
