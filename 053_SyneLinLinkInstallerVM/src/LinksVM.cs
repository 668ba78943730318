/*
 * Creates a LinkVM for each Link, then checks every link's status on a BackgroundWorker once the
 * UI dispatcher is idle, running the checks in parallel and reporting percentage progress. For a
 * non-URL link, CheckStatus runs its status command with the keys "LS APS" and parses a JSON array
 * of key/value pairs out of the output. It then sets AppInstalled, IsInstalled,
 * PluginsFolderNeeded and ErrorMsg through the UI dispatcher. URL links are marked app-installed
 * and not installed without running anything. IsBusy mirrors the worker and is notified when the
 * worker starts and completes. Cancel asks the loop to stop starting new checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

using CI.Common;
using CI.Common.Tools;
using SyneLin.LinkInstaller.Model;
using Newtonsoft.Json;

using PrideZa.Diagnostics;
using PrideZa.NetSetupHelper.Tools;

namespace SyneLin.LinkInstaller.VM
{
    public class LinksVM : NotifyPropertyChangedImpl
    {
        ///  <summary>
        /// Constructor.
        ///  </summary>
        ///  <param name="source">Model  for  view  model.</param>
        public LinksVM(List<Link> source)
        {
            this.source = source;            
            // CreateVM must run before InitializeLinkStatus, because the worker iterates Items.
            CreateVM();
            InitializeLinkStatus();
        }

        private void InitializeLinkStatus()
        {
            ideaLogger.LogDebug("InitializeLinkStatus");
            this.myWorker = new BackgroundWorker();
            this.myWorker.WorkerReportsProgress = true;
            this.myWorker.WorkerSupportsCancellation = true;
            this.myWorker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
            this.myWorker.ProgressChanged += new ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.myWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);

            //run on UI thread
            RunBackgroundWorkerOnIdle(this.myWorker);
        }

        private void RunBackgroundWorkerOnIdle(BackgroundWorker worker)
        {
            // ContextIdle priority defers the start until the dispatcher is idle. Calling
            // RunWorkerAsync on the UI thread makes the progress and completion events arrive on
            // that thread.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                worker.RunWorkerAsync();
                // Raised after RunWorkerAsync so that bindings read IsBusy as true.
                this.RaisePropertyChanged(nameof(IsBusy));
            }), DispatcherPriority.ContextIdle);
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.RaisePropertyChanged(nameof(IsBusy));
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.ProgressValue = e.ProgressPercentage;
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            int progress = 0;
            // With zero links the loop body never runs, so the division below cannot see a zero
            // count.
            int count = Items.Count();
            object progressLock = new object();

            Parallel.ForEach(Items, (LinkVM link, ParallelLoopState state) =>
            {
                // Cancellation is checked only before each link starts. Checks already running
                // finish normally.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    state.Stop();
                    return;
                }

                if (link.IsHyperlink)
                {
                    CheckStatus_url(link);
                }
                else
                {
                    CheckStatus(link);
                }

                // The lock keeps the increment and the report in step. With 3 links the reports
                // are 33, 66 and 100 (integer division); with 4 links they are 25, 50, 75 and 100.
                lock (progressLock)
                {
                    worker.ReportProgress((++progress) * 100 / count);
                }
            });
        }

        /// <summary>
        /// Sets the flags directly rather than through the dispatcher. Because the link is a URL,
        /// ShowInstallBtn stays false.
        /// </summary>
        private static void CheckStatus_url(LinkVM link)
        {
            //always initialize link vm 
            link.IsInitialized = true;

            // always valid
            link.IsInstalled = false;
            link.AppInstalled = true;
        }

        /// <summary>
        /// Also called by LinkVM after an install, so it can run on either the worker thread or the
        /// UI thread. Every link state change is posted to the dispatcher, apart from the
        /// IsInitialized set at the end.
        /// </summary>
        public static void CheckStatus(LinkVM link)
        {
            ideaLogger.LogDebug("CheckStatus " + link?.Name);
            // A link with no status command shows "Status N/A" and stays in the default
            // not-installed state.
            if (string.IsNullOrEmpty(link.CheckStatusCmdExpression))
            {
                ideaLogger.LogInformation("CheckStatus : Check status command for " + link.Name + ", CheckStatisExpession is null - leaving");
                //check not implemnted 
                System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    link.ErrorMsg = "Status N/A";
                    //always initialize link vm 
                    link.IsInitialized = true;

                }));
                return;
            }

            try
            {
                string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                IIdeaLogger iLogger = ideaLogger;
                iLogger.LogDebug($"CheckStatus : Searching for setup tool for link '{link?.Name}' baseDir '{baseDir}' expression '{link.CheckStatusCmdExpression}'");
                string exePath = NetFolderHelper.FindNetFolder(baseDir, link.CheckStatusCmdExpression, ideaLogger);
                string outputStr;
                string errStr;

                // Combines the link's own arguments, any saved plugins folder, and the requested
                // keys LS and APS, skipping blank parts.
                string args = string.Join(" ", new[] { link.CheckStatusCmdArguments, link.SavedPluginsFolderArgument, "LS APS" }.Where(a => !string.IsNullOrWhiteSpace(a)));
                ideaLogger.LogInformation($"CheckStatus : Link name {link.Name} command: {exePath} args : {args}");
                // The exit code is only logged; the result is read solely from the output text.
                int result = CI.Common.Tools.ProcessHelper.RunProcess(exePath, args, out outputStr, out errStr);
                ideaLogger.LogInformation($"CheckStatus :  Link name {link.Name} The result of command {exePath} with arguments {args} is {result}");
                ideaLogger.LogDebug("Output is {outputStr}", outputStr);
                ideaLogger.LogDebug("Error is {errStr}", errStr);

                // The JSON is cut from the first '[' to the last ']', so text before or after the
                // array is ignored. For example, "ok [{...}] done" keeps only "[{...}]".
                int _start = outputStr.IndexOf("[", StringComparison.Ordinal);
                int _end = outputStr.LastIndexOf("]", StringComparison.Ordinal);

                // Output without brackets is treated like a missing command and shows "Status
                // N/A". If ']' comes before '[', Substring throws and the catch below shows the
                // exception message instead.
                if (_start < 0 || _end < 0)
                {
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        link.ErrorMsg = "Status N/A";
                        //always initialize link vm 
                        link.IsInitialized = true;
                    }));
                    return;
                }

                string trimmed = outputStr.Substring(_start, _end - _start + 1);
                var serializer = JsonSerializer.CreateDefault();
                // Each array element is read as an object with Key and Value properties.
                var listPairs = JsonConvert.DeserializeObject<KeyValuePair<string, string>[]>(trimmed);
                if (listPairs != null)
                {
                    bool knownKeyFound = false;
                    foreach (var item in listPairs)
                    {

                        // APS=1 sets AppInstalled. Any other value leaves it unchanged.
                        if (item.Key == "APS")
                        {
                            knownKeyFound = true;
                            if (item.Value == "1")
                            {
                                System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                                {
                                    link.AppInstalled = true;
                                }));
                            }
                        }

                        // LS=1 sets IsInstalled, which still needs AppInstalled to read as
                        // installed.
                        if (item.Key == "LS")
                        {
                            knownKeyFound = true;
                            if (item.Value == "1")
                            {
                                System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                                {
                                    link.IsInstalled = true;
                                }));
                            }
                        }

                        if(item.Key == "DIR")
                        {
                            knownKeyFound = true;

                            // The value is computed here and only the resulting bool is posted to
                            // the dispatcher.
                            bool pluginsFolderNeeded = IsPluginsFolderNeeded(item.Value);

                            System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                            {
                                link.PluginsFolderNeeded = pluginsFolderNeeded;
                            }));
                        }

                        // An ERR value is shown as the link's error text.
                        if (item.Key == "ERR")
                        {
                            knownKeyFound = true;
                            System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                            {
                                link.ErrorMsg = item.Value;
                            }));
                        }
                    }

                    // When none of APS, LS, DIR or ERR appears, the fixed prefix followed by the
                    // trimmed JSON is shown as the error.
                    if (!knownKeyFound)
                    {
                        System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            link.ErrorMsg = "Nesprávný formát: " + trimmed;
                        }));
                    }
                }
            }
            catch (System.Exception e)
            {
                // Exceptions from the tool lookup, the process run or the JSON parse all become
                // the link's error text.
                System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    link.ErrorMsg = e.Message;
                }));

            }

            //always initialize link vm 
            link.IsInitialized = true;
        }

        /// <summary>
        /// Interprets the DIR answer of the status checker: only "1"
        /// means there's no custom plugins folder needed.
        /// </summary>
        internal static bool IsPluginsFolderNeeded(string dirAnswer)
        {
            // "1" gives false. "0", an empty string or null gives true.
            return dirAnswer != "1";
        }

        private void CreateVM()
        {
            // Builds one LinkVM per Link, in the same order as the source list.
            myItems = new List<LinkVM>();
            foreach (Link src in source)
            {
                var lvm = new LinkVM(src);
                myItems.Add(lvm);
            }
        }


        #region Properties

        public string ApplicationTitle
        {
            get
            {
                return "Activate BIM link";
            }
        }

        public List<LinkVM> Items
        {
            get
            {
                return myItems;
            }
        }

        public bool IsBusy
        {
            get
            {
                // Reads the worker's live state, but change notifications are raised only at start
                // and completion.
                return myWorker.IsBusy;
            }
        }

        public double ProgressValue
        {
            get
            {
                return progressVal;
            }
            set
            {
                progressVal = value;
                this.RaisePropertyChanged(nameof(ProgressValue));
            }
        }
        #endregion

        internal void Cancel()
        {
            // Always true here because the flag is set when the worker is created. CancelAsync
            // only sets CancellationPending, which worker_DoWork polls before each link.
            if (this.myWorker.WorkerSupportsCancellation)
            {
                // Cancel the asynchronous operation.
                this.myWorker.CancelAsync();
            }
        }

        #region Fields
        private List<Link> source;
        private List<LinkVM> myItems;
        private BackgroundWorker myWorker;
        private double progressVal;
        /// <summary>
        /// One logger is shared by all LinksVM instances.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("synelin.linkinstaller.linksviewmodel");
        #endregion
    }
}
