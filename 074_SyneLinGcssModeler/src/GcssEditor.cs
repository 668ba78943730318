using SyneLin.Common;

namespace SyneLin.GcssModeler
{
    /// <summary>
    /// The editor of general cross-sections that <see cref="GcssServiceModule"/> registers and its
    /// reports are made for. No caller calls a member of it yet.
    /// </summary>
    public interface IGcssEditor
    {
    }

    /// <summary>The editor of general cross-sections.</summary>
    public class GcssEditor : IGcssEditor
    {
    }

    /// <summary>
    /// A report of the cross-section editor: the units it writes in, the editor it reports on, the
    /// directory it writes its files to (the host's "TempDirReport") and the host's callback.
    /// </summary>
    public abstract class GcssReport : IWsReport
    {
        protected GcssReport(IUnitsProvider unitsProvider, IGcssEditor editor, string tempDirectory, IWsCallback callback)
        {
            UnitsProvider = unitsProvider;
            Editor = editor;
            TempDirectory = tempDirectory;
            Callback = callback;
        }

        public IUnitsProvider UnitsProvider { get; }

        public IGcssEditor Editor { get; }

        public string TempDirectory { get; }

        public IWsCallback Callback { get; }
    }

    /// <summary>The brief report ("GcssBrief").</summary>
    public class BriefReport : GcssReport
    {
        public BriefReport(IUnitsProvider unitsProvider, IGcssEditor editor, string tempDirectory, IWsCallback callback)
            : base(unitsProvider, editor, tempDirectory, callback)
        {
        }
    }

    /// <summary>The detailed report ("GcssDetailed").</summary>
    public class DetailedReport : GcssReport
    {
        public DetailedReport(IUnitsProvider unitsProvider, IGcssEditor editor, string tempDirectory, IWsCallback callback)
            : base(unitsProvider, editor, tempDirectory, callback)
        {
        }
    }

    /// <summary>The report of the results ("GcssResult").</summary>
    public class ResultReport : GcssReport
    {
        public ResultReport(IUnitsProvider unitsProvider, IGcssEditor editor, string tempDirectory, IWsCallback callback)
            : base(unitsProvider, editor, tempDirectory, callback)
        {
        }
    }
}
