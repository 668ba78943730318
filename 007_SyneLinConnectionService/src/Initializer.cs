namespace SyneLin.ConnectionService
{
    using CI.Common;
    using CI.DataModel;
    using CI.EyeshotStarter;
    using ConModeler;
    using SyneLin.Common;
    using SyneLin.MPRL;
    using SyneLin.MprlModel.StorageManager;
    using SyneLin.WsBase;
    using PrideZa.Diagnostics;
    using PrideZa.IoC;
    using System;
    using System.IO;
    using System.Windows;

    /// <summary>
    /// Initializer of the application.
    /// </summary>
    public static class Initializer
    {
        /// <summary>The idea logger.</summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.service.initializer");
        
        /// <summary>Indicates whether the application was initialized.</summary>
        private static bool isInited = false;

        /// <summary>
        /// Initialization of the application. Must be called before using beckend services.
        /// </summary>
        /// <param name="tempDir">A temp directory. By default it is null.</param>
        /// <param name="app">A GUI application. By default it is null.</param>
        /// <param name="mprlDbType">A type of database server storing materials. By default it is LocalEmbededResource.</param>
        /// <param name="useRemoteSolver">Indicates if remote calculation FE model should be used.</param>
        public static void Init(string tempDir = null, Application app = null, StorageType mprlDbType = StorageType.LocalEmbededResource, bool useRemoteSolver = false, bool createDispatcherPool = true)
        {
            ideaLogger.LogDebug($"Init(tempDir = {(tempDir == null ? "null" : $"'{tempDir}'")}, app = {(app == null ? "null" : "valid")}, useRemoteSolver = {useRemoteSolver}).");

            // isInited is set only after every step succeeds, so a call that throws partway leaves
            // it false and a later call runs all steps again.
            if (isInited)
            {
                throw new InvalidOperationException("The application has already been initialized.");
            }

            ViewPortCreator.InitializeEyeShotLicense();
            InitLicense();

            OSHelper.DisableWeakEventListening = true;
            ContainerStorage.MultiClientSupport = true;

            bool checkTempDirIsUsedByAnotherProcess;

            // The default folder is wiped on every start. A caller-supplied folder is never
            // deleted, because another process may be using it.
            if (string.IsNullOrEmpty(tempDir))
            {
                tempDir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"SyneLin", @"ConnectionServiceTemp");
                checkTempDirIsUsedByAnotherProcess = false;
            }
            else
            {
                checkTempDirIsUsedByAnotherProcess = true;
            }

            SharedAppData.AppProjectTempDir = tempDir;
            SyneLin.WsModel.OpenModel.IdeaProject.MainTempDirectory = tempDir;
            SyneLin.ConnectionService.Service.ConnectionSrvSingleton.AppTempDir = tempDir;

            if (!checkTempDirIsUsedByAnotherProcess)
            {
                // Deleting an existing folder does not recreate it here. The folder is created
                // again below, because CreateDirectory also creates missing parent folders.
                if (Directory.Exists(SharedAppData.AppProjectTempDir))
                    Directory.Delete(SharedAppData.AppProjectTempDir, true);
                else
                    Directory.CreateDirectory(SharedAppData.AppProjectTempDir);
            }

            // Project files go in this subfolder. Creating it also restores the root folder after
            // the wipe above.
            string tempDirCache = System.IO.Path.Combine(SharedAppData.AppProjectTempDir, @"WsProjectsTemp");
            if (!Directory.Exists(tempDirCache))
                Directory.CreateDirectory(tempDirCache);


            SyneLin.WsModel.OpenModel.IdeaProject.MainTempDirectory = SharedAppData.AppProjectTempDir;
            SettingsStorage.AppMainDir = SharedAppData.AppProjectTempDir;

            // Without a host application a new one is created. An external application is wrapped
            // instead, and it may opt out of the dispatcher pool.
            if (app == null)
            {
                WsAppHost.CreateNewApplication(false);
            }
            else
            {
                // We need to create the dispatcher thread pool for external applications.
                WsAppHost.Create(app, createDispatcherPool: createDispatcherPool);
            }

            // The units provider is registered before the fastener factory is resolved from the
            // same container.
            var sqliteProvider = new SyneLin.Common.UnitsProvider();
            SharedAppData.Container.RegisterInstance<IUnitsProvider>(sqliteProvider);
            // The resolved factory is registered back so that later lookups get this one instance.
            var service = SharedAppData.Container.Resolve<SyneLin.WsLibCssService.FastenerLibFactory>();
            SharedAppData.Container.RegisterInstance(service);
            
            // The default storage type is set first so that the manager and the data storage below
            // use the same type.
            StorageManager.DefaultStorageType = mprlDbType;
            IMprlManager mprlMgr = new SyneLin.MprlManager.MprlManager(mprlDbType);
            SharedAppData.Container.RegisterInstance<IMprlManager>(mprlMgr);
            SyneLin.WsLibCssService.MprlSimpleService.InitializeDataStorage(mprlDbType);

            // This can be changed after Init through the UseRemoteConFemSolver property.
            ConModelerDataProviderSingleton.UseRemoteConFemSolver = useRemoteSolver;

            isInited = true;
        }

        /// <summary>
        /// License initialization hook. It performs no action.
        /// </summary>
        private static void InitLicense()
        {
        }

        /// <summary>
        /// Gets a value indicating whether to use remote solver.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use remote con fem solver]; otherwise, <c>false</c>.
        /// </value>
        public static bool UseRemoteConFemSolver
        {
            get
            {
                return ConModelerDataProviderSingleton.UseRemoteConFemSolver;
            }

            set
            {
                ConModelerDataProviderSingleton.UseRemoteConFemSolver = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the initialization has already been done.
        /// </summary>
        /// <value>Indicates whether the application was initialized.</value>
        public static bool Inited
        {
            get
            {
                return isInited;
            }
        }
    }
}
