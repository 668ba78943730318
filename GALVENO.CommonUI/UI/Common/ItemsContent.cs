using System.Collections;
using System.Windows.Controls;
using System.Windows.Documents;

namespace GALVENO.UI.Common {
    /// <summary>
    /// A flow-document section that shows the items of its ItemsSource, one block per item: an item
    /// that is a Block itself is added as it is, any other item is shown by a ContentPresenter, so the
    /// data template for its type (or its text) presents it.
    /// </summary>
    public class ItemsContent : Section {
        IEnumerable itemsSource;

        public IEnumerable ItemsSource {
            get { return itemsSource; }
            set {
                itemsSource = value;
                RenderItems();
            }
        }

        void RenderItems() {
            Blocks.Clear();
            if (itemsSource == null)
                return;
            foreach (object item in itemsSource) {
                if (item is Block block)
                    Blocks.Add(block);
                else
                    Blocks.Add(new BlockUIContainer(new ContentPresenter { Content = item }));
            }
        }
    }
}
