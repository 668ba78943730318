using System.Drawing;
using PrideZa.Common.EyeshotRenderer.Core.Labels;

namespace PrideZa.Common.EyeshotRenderer.Core
{
    /// <summary>
    /// A piece of statistics that will be displayed to user.
    /// </summary>
    public class Statistics
    {
        private readonly string _format;
        private object _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="Statistics"/> class.
        /// </summary>
        /// <param name="xPos">Statistic x-position on screen.</param>
        /// <param name="yPos">Statistic y-position on screen.</param>
        /// <param name="label">Statistic label.</param>
        /// <param name="label2DFactory">Label2D factory.</param>
        /// <param name="format">Format of value.</param>
        public Statistics(int xPos, int yPos, string label, ILabel2DFactory label2DFactory, string format = null)
        {
            Label = label;
            _format = format;
#pragma warning disable CA1303 // Do not pass literals as localized parameters
            // GetText runs before Value is assigned, so the label briefly shows "Label: ". The
            // required Value, set in the object initializer, replaces that text right away.
            FullLabel = label2DFactory.CreateLabel(xPos, yPos, true, true, GetText(), Color.Black, Color.Empty, "Times New Roman", 10.0, ContentAlignment.MiddleLeft);
#pragma warning restore CA1303 // Do not pass literals as localized parameters
        }

        /// <summary>
        /// Gets full label displayed on screen.
        /// </summary>
        public Label2D FullLabel { get; }

        /// <summary>
        /// Gets basic label with statistic purpose.
        /// </summary>
        public string Label { get; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public required object Value
        {
            get =>
                _value;
            // Every assignment rewrites the on-screen label text.
            set
            {
                _value = value;
                FullLabel.Text = GetText();
            }
        }

        /// <summary>
        /// Returns the full text from purpose and value and format.
        /// </summary>
        /// <returns>Full text.</returns>
        private string GetText()
        {
            if (_format != null)
            {
                // _format is a composite format string taking the value as {0}. With "{0} ms" and
                // 12 the text is "Frame 3D time: 12 ms". string.Format throws FormatException on a
                // malformed format.
                return $"{Label}: {string.Format(_format, Value)}";
            }
            else
            {
                return $"{Label}: {Value}";
            }
        }
    }
}
