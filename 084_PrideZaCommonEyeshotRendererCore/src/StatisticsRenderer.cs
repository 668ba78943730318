/*
 * Shows six debug statistics for the design as 2D overlay labels: block, block reference, entity
 * and 3D label counts plus the last 3D and 2D frame times. The labels are created once in the
 * constructor. They are added to or removed from the design's overlay renderer whenever the
 * ShowStatistics debug setting changes, with a render requested after each switch. While the
 * setting is on, every Refreshed event from the design copies fresh values into the labels, and
 * Dispose detaches both event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;
using PrideZa.Common.EyeshotRenderer.Core.Labels;
using PrideZa.Common.EyeshotRenderer.Core.Updates;
using PrideZa.Common.Presentation3D.ViewModels.Settings;

namespace PrideZa.Common.EyeshotRenderer.Core
{
    /// <summary>
    /// Renders basic statistics of <see cref="IIdeaDesign"/> using <see cref="Label2D"/> overlay labels.
    /// </summary>
    public class StatisticsRenderer : IDisposable
    {
        private readonly IIdeaDesign _model;
        private readonly ILabel2DFactory _labelFactory;
        private readonly ILabel3DManager _label3DManager;
        private readonly IScreenUpdateManager _screenUpdateManager;
        private readonly PresentationSettingsViewModel _presentationSettings;
        private readonly IStatisticsRendererLogger _logger;
        /// <summary>
        /// Every statistic created through CreateStatistics, in creation order; the current count
        /// also sets the next label's screen position.
        /// </summary>
        private readonly List<Statistics> _stats = new();
        private readonly Statistics _blocksText;
        private readonly Statistics _blockReferencesText;
        private readonly Statistics _entitiesText;
        private readonly Statistics _label3dText;
        private readonly Statistics _frame3dTimeText;
        private readonly Statistics _frameOverlayTimeText;

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticsRenderer"/> class.
        /// </summary>
        /// <param name="model">Model.</param>
        /// <param name="labelFactory">Label factory.</param>
        /// <param name="label3dManager">Label3DManager.</param>
        /// <param name="screenUpdateManager">Screen Update Manager.</param>
        /// <param name="presentationSettings">Presentation Settings.</param>
        /// <param name="logger">Statistics Renderer Logger.</param>
        public StatisticsRenderer(IIdeaDesign model, ILabel2DFactory labelFactory, ILabel3DManager label3dManager, IScreenUpdateManager screenUpdateManager, PresentationSettingsViewModel presentationSettings, IStatisticsRendererLogger logger)
        {
            _model = model;
            // _labelFactory must be set before the CreateStatistics calls below, which pass it to
            // each Statistics.
            _labelFactory = labelFactory;
            _label3DManager = label3dManager;
            _screenUpdateManager = screenUpdateManager;

#pragma warning disable CA1303 // Do not pass literals as localized parameters
            // Creation order fixes the on-screen order: Blocks comes first at y 40, down to Frame
            // 2D time at y 115.
            _blocksText = CreateStatistics("Blocks", 0);
            _blockReferencesText = CreateStatistics("BlockReferences", 0);
            _entitiesText = CreateStatistics("Entities", 0);
            _label3dText = CreateStatistics("Labels 3D", 0);
            _frame3dTimeText = CreateStatistics("Frame 3D time", 0, "{0} ms");
            _frameOverlayTimeText = CreateStatistics("Frame 2D time", 0, "{0} ms");
#pragma warning restore CA1303 // Do not pass literals as localized parameters

            // These are assigned before ShowHideStatistics, which reads the settings and logs
            // through _logger; the CreateStatistics calls above use neither.
            _presentationSettings = presentationSettings;
            _logger = logger;
            _presentationSettings.DebugSettings.PropertyChanged += DebugSettings_PropertyChanged;

            // Brings the overlay in line with the setting's current value, since the
            // property-changed handler reacts only to later changes.
            ShowHideStatistics();

            // Subscribed last, so refreshes begin only after the labels exist and the initial show
            // or hide has run.
            _model.Refreshed += Model_Refreshed;
        }

        /// <summary>
        /// Creates a statistics and adds it into list.
        /// </summary>
        /// <param name="label">Label.</param>
        /// <param name="value">Value.</param>
        /// <param name="format">Format.</param>
        /// <returns>Statistics.</returns>
        protected Statistics CreateStatistics(string label, object value, string format = null)
        {
            // Labels stack 15 units apart starting at y 40 and x 20; with two statistics already
            // in _stats, the new one lands at y 70. The Value initializer rewrites the label text
            // through the Statistics setter.
            Statistics currentStat = new Statistics(20, 40 + (_stats.Count * 15), label, _labelFactory, format)
            {
                Value = value
            };
            _stats.Add(currentStat);
            return currentStat;
        }

        private void DebugSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Matched by string name; any other debug setting change leaves the overlay as it is.
            if (e.PropertyName == "ShowStatistics")
            {
                ShowHideStatistics();
            }
        }

        /// <summary>
        /// Updates actual values of text columns.
        /// </summary>
        protected virtual void RefreshStats()
        {
            // While statistics are hidden nothing is read or logged, so the hidden labels keep
            // their last values.
            if (_presentationSettings.DebugSettings.ShowStatistics)
            {
                int blockCount = _model.BlocksCount;
                int entityCount = _model.RegularEntityCount;
                int blockReferenceCount = _model.BlockReferencesCount;
                int label3dCount = _label3DManager.LabelCount;
                // The cast truncates toward zero: an elapsed time of 16.9 ms shows as 16.
                int frame3dTime = (int)_model.Frame3DElapsed.TotalMilliseconds;
                int frameOverlayTime = (int)_model.Frame2DElapsed.TotalMilliseconds;

                _blocksText.Value = blockCount;
                _entitiesText.Value = entityCount;
                _blockReferencesText.Value = blockReferenceCount;
                _label3dText.Value = label3dCount;
                _frame3dTimeText.Value = frame3dTime;
                _frameOverlayTimeText.Value = frameOverlayTime;

                _logger.SceneStatisticsUpdated(blockCount, entityCount, frame3dTime);
            }
        }

        /// <summary>
        /// Shows or hides statistics.
        /// </summary>
        protected void ShowHideStatistics()
        {
            if (_presentationSettings.DebugSettings.ShowStatistics)
            {
                using (_logger.StartActivity("3D Scene - Showing Statistics"))
                {
                    _logger.EnablingStatistics();
                    // Show Statistics
                    foreach (Statistics stat in _stats)
                    {
                        // Each label is added to the overlay first, then RefreshStats fills in
                        // current values before the render request.
                        _model.OverlayRenderer.Add2DLabel(stat.FullLabel);
                    }

                    RefreshStats();

                    // Render model with added 2d overlay entities
                    _screenUpdateManager.RequestRender();
                }
            }
            else
            {
                using (_logger.StartActivity("3D Scene - Hiding Statistics"))
                {
                    _logger.DisablingStatistics();
                    // Hide statistics
                    foreach (Statistics stat in _stats)
                    {
                        // Labels are only taken off the overlay; the Statistics objects stay in
                        // _stats for the next time the setting is turned on.
                        _model.OverlayRenderer.Remove2DLabel(stat.FullLabel);
                    }

                    // Render model with removed 2d overlay entities
                    _screenUpdateManager.RequestRender();
                }
            }
        }

        private void Model_Refreshed(object sender, EventArgs e)
        {
            RefreshStats();
        }

        /// <summary>
        /// Disposes the managed and unmanaged resources.
        /// </summary>
        /// <param name="disposing">True to dispose managed resources also, false otherwise.</param>
        protected virtual void Dispose(bool disposing)
        {
            // _disposedValue makes repeated calls do nothing; the handlers are detached only when
            // disposing is true.
            if (!_disposedValue)
            {
                if (disposing)
                {
                    _model.Refreshed -= Model_Refreshed;
                    _presentationSettings.DebugSettings.PropertyChanged -= DebugSettings_PropertyChanged;
                    _logger.DisposedStatisticsRenderer();
                }

                _disposedValue = true;
            }
        }

        private bool _disposedValue;

        /// <summary>
        /// Disposes the instance of the <see cref="StatisticsRenderer"/> and releases the underlying resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
