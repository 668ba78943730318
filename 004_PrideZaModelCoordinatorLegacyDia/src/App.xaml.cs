/*
 * Runs as a separate process that shows one legacy WPF dialog for a caller and reports back
 * through files. The request and response file paths, an optional owner window handle and an
 * optional caller process id come from command-line arguments. Run reads the request, applies
 * culture and theme, installs a service locator and shows an invisible owner window. It then
 * passes the request and the hosted dialogs to LegacyDialogDispatcher. The normal path, the catch
 * block and the unhandled-exception handler all go through Respond, which uses a lock and a flag
 * so that at most one response file is written. Each hosted dialog turns its JSON payload into an
 * input object and returns the edited result as JSON, or null on cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using CommonServiceLocator;
using CI.UI.Common;
using SyneLin.Controls;
using SyneLin.MPRL;
using SyneLin.MprlManager;
using SyneLin.WsBase;
using SyneLin.WsBase.Services;
using SyneLin.WsLibCssService;
using PrideZa.CssData.Shapes;
using PrideZa.Diagnostics;
using PrideZa.IoC;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.LibItemsInProjectEditor.Services;
using PrideZa.UserMprl.StructModelAdapter.Materials;
using PrideZa.ModelCoordinator.Services.Legacy.Wpf.Dialogs;
using PrideZa.ModelCoordinator.Services.Legacy.Wpf.Hosting;
using PrideZa.ModelCoordinator.LegacyDialogHost.Diagnostics;
using ServiceLocator = CommonServiceLocator.ServiceLocator;
using MaterialType = CI.StructModel.Libraries.Material.MaterialType;

namespace PrideZa.ModelCoordinator.LegacyDialogHost
{
    public partial class App : Application
    {
        /// <summary>
        /// Exit codes for the caller; Run returns 0 when the dispatcher's outcome is anything other
        /// than Failed.
        /// </summary>
        private const int ExitFailed = 1;
        private const int ExitBadArguments = 2;
        private const int ExitCallerGone = 3;
        /// <summary>
        /// Created once per process, and every one is handed to the dispatcher.
        /// </summary>
        private static readonly ILegacyDialog[] Dialogs =
        {
            new ColdFormedCenterlineHostedDialog(),
            new GeneralCrossSectionHostedDialog(),
        };
        /// <summary>
        /// Run, the catch path and the unhandled-exception handler, which may run on another
        /// thread, all call Respond; this lock keeps the check of _responded and the write
        /// together.
        /// </summary>
        private static readonly object ResponseLock = new object();
        private static string _responsePath;
        private static bool _responded;
        private static ILegacyDialogHostLogger _logger;

        /// <summary>
        /// Run shows its dialogs synchronously, so once it returns all work is done, and
        /// Environment.Exit ends the process with Run's code.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            WpfWsProgressWindows.Bind();
            base.OnStartup(e);
            Environment.Exit(Run(e.Args));
        }

        /// <summary>
        /// Arguments are name/value pairs, for example "--request in.json --response out.json
        /// --owner 1234". Without both paths Run returns 2 and writes nothing, since there is no
        /// file to respond to.
        /// </summary>
        private static int Run(string[] args)
        {
            var requestPath = ArgumentValue(args, "--request");
            _responsePath = ArgumentValue(args, "--response");
            if (requestPath == null || _responsePath == null)
            {
                return ExitBadArguments;
            }

            // This is attached only after _responsePath is set, so a crash anywhere, including on
            // another thread, can still produce a failure response.
            AppDomain.CurrentDomain.UnhandledException += (_, e) => Fail(e.ExceptionObject as Exception ?? new Exception(e.ExceptionObject?.ToString()));
            // This may end the process right away if the given caller process cannot be found.
            ExitWithCaller(args);
            using (var diagnostics = IdeaDiagnostics.Init(
                "ModelCoordinatorLegacyDialogHost.log",
                false,
                ArgumentValue(args, "--sentry-dsn"),
                false,
                "Model Coordinator legacy dialogs",
                "mclegacydialoghost"))
            {
                // Until this assignment, Log and the write-error logging in Respond do nothing
                // because _logger is null.
                _logger = new LegacyDialogHostAppLogger();
                try
                {
                    var request = LegacyDialogProtocol.Read<LegacyDialogRequest>(requestPath);
                    // Empty culture names keep the current culture; culture is set before the
                    // theme and any dialog is built.
                    ApplyCulture(request.Culture, request.UICulture);
                    WsApplicationTheme.Apply(Current);
                    WindowThemeHelper.ApplyPrimaryApplicationTheme(Current);

                    // Code that resolves services through the static ServiceLocator now gets
                    // instances from this container.
                    var locator = new IdeaContainerServiceLocator(new IdeaContainer());
                    ServiceLocator.SetLocatorProvider(() => locator);
                    var owner = ShowOwnerProxy(OwnerHandle(args));
                    MessageDialog.DefaultOwner = owner;
                    LegacyDialogResponse response;
                    // The finally block closes the proxy window even when the dispatcher throws;
                    // that exception then reaches the outer catch.
                    try
                    {
                        response = new LegacyDialogDispatcher(Dialogs, Log).Handle(request);
                    }
                    finally
                    {
                        owner.Close();
                    }

                    Respond(response);
                    return response.Outcome == LegacyDialogOutcome.Failed ? ExitFailed : 0;
                }
                catch (Exception ex)
                {
                    // If a response was already written, Fail only logs.
                    Fail(ex);
                    return ExitFailed;
                }
            }
        }

        private static void Fail(Exception exception)
        {
            Log(exception);
            Respond(LegacyDialogDispatcher.Failed(exception));
        }

        private static void Log(Exception exception)
        {
            _logger?.DialogFailed(exception);
        }

        /// <summary>
        /// The flag is set only after a successful write, so a failed write lets a later call try
        /// again. Write errors are logged and not rethrown, so calling this from the
        /// unhandled-exception handler cannot raise a second exception.
        /// </summary>
        private static void Respond(LegacyDialogResponse response)
        {
            lock (ResponseLock)
            {
                if (_responded || _responsePath == null)
                {
                    return;
                }
                try
                {
                    LegacyDialogProtocol.Write(_responsePath, response);
                    _responded = true;
                }
                catch (Exception ex)
                {
                    _logger?.ResponseNotWritten(ex);
                }
            }
        }

        /// <summary>
        /// With no "--caller-process" value or one that does not parse, the caller is not watched.
        /// If no process has that id, GetProcessById throws ArgumentException and the host exits
        /// with code 3 at once. Otherwise the Exited handler exits with code 3 and writes no
        /// response.
        /// </summary>
        private static void ExitWithCaller(string[] args)
        {
            // If the caller disappears, do not leave a dialog behind.
            if (!int.TryParse(
                ArgumentValue(args, "--caller-process"),
                NumberStyles.Integer,
                CultureInfo.InvariantCulture,
                out var pid))
            {
                return;
            }
            try
            {
                var caller = Process.GetProcessById(pid);
                caller.EnableRaisingEvents = true;
                caller.Exited += (_, _) => Environment.Exit(ExitCallerGone);
            }
            catch (Exception ex) when (
                ex is ArgumentException or
                InvalidOperationException or
                Win32Exception)
            {
                Environment.Exit(ExitCallerGone);
            }
        }

        /// <summary>
        /// A 1×1 transparent window with no taskbar entry. When a caller handle is given, it
        /// becomes this window's Win32 owner, so dialogs owned by the proxy centre on and stay
        /// above the caller's window. A zero handle centres the proxy on screen.
        /// </summary>
        private static Window ShowOwnerProxy(IntPtr callerWindow)
        {
            var owner = new Window
            {
                Width = 1,
                Height = 1,
                WindowStyle = WindowStyle.None,
                ResizeMode = ResizeMode.NoResize,
                AllowsTransparency = true,
                Background = Brushes.Transparent,
                ShowInTaskbar = false,
                WindowStartupLocation = callerWindow == IntPtr.Zero
                    ? WindowStartupLocation.CenterScreen
                    : WindowStartupLocation.CenterOwner,
            };
            if (callerWindow != IntPtr.Zero)
            {
                new WindowInteropHelper(owner).Owner = callerWindow;
            }
            owner.Show();
            return owner;
        }

        private static void ApplyCulture(string cultureName, string uiCultureName)
        {
            var culture = string.IsNullOrEmpty(cultureName)
                ? CultureInfo.CurrentCulture
                : CultureInfo.GetCultureInfo(cultureName);
            var uiCulture = string.IsNullOrEmpty(uiCultureName)
                ? CultureInfo.CurrentUICulture
                : CultureInfo.GetCultureInfo(uiCultureName);
            Thread.CurrentThread.SetCurrentUICulture(culture, uiCulture, "legacy dialog host");
            ThreadExtensions.SetDefaultThreadCulture(culture, uiCulture);
        }

        /// <summary>
        /// The handle is parsed as a long so that 64-bit handle values fit; an absent or unparsable
        /// value gives IntPtr.Zero, which means no owner.
        /// </summary>
        private static IntPtr OwnerHandle(string[] args)
        {
            if (!long.TryParse(
                ArgumentValue(args, "--owner"),
                NumberStyles.Integer,
                CultureInfo.InvariantCulture,
                out var handle))
            {
                return IntPtr.Zero;
            }
            return new IntPtr(handle);
        }

        /// <summary>
        /// Only the first occurrence of name counts, and the next element is taken as its value
        /// whatever it is. For ["--request", "--response", "x"], "--request" yields "--response". A
        /// name that is absent, or that is the last element, yields null.
        /// </summary>
        private static string ArgumentValue(string[] args, string name)
        {
            var index = Array.IndexOf(args, name);
            return index < 0 || index + 1 >= args.Length ? null : args[index + 1];
        }
    }

    /// <summary>
    /// The dialog reports its result through a callback. edited is read right after Edit returns,
    /// so if no callback has run by then the payload is null, which means cancel.
    /// </summary>
    internal sealed class ColdFormedCenterlineHostedDialog : ILegacyDialog
    {
        public string Id => "cold-formed-centerline";

        public JsonElement? Show(JsonElement payload)
        {
            var input = LegacyDialogProtocol.FromPayload<ColdFormedCenterline>(payload);
            ColdFormedCenterline edited = null;
            var dialog = new WsColdFormedCenterlineDialog();
            dialog.Edit(input, result => edited = result);
            return edited == null
                ? null
                : LegacyDialogProtocol.ToPayload(edited);
        }
    }

    internal sealed class GeneralCrossSectionHostedDialog : ILegacyDialog
    {
        public string Id => "general-cross-section";

        public JsonElement? Show(JsonElement payload)
        {
            // Materials without an Id are dropped; duplicate Ids make ToDictionary throw, and the
            // exception leaves Show.
            var request = LegacyDialogProtocol.FromPayload<GeneralCrossSectionEditRequest>(payload);
            var offered = request.Materials
                .Where(m => m.Id.HasValue)
                .ToDictionary(m => m.Id.Value);
            var store = new WsMaterialStore(
                offered.Values.Select(ToWs).ToList(),
                request.CountryCode.GetCodeType(),
                null);
            // Used for every part that has no entry in PartMaterials.
            var defaultSteel = store.GetDefaultData(MaterialType.cmmSteel).Id;
            var result = new GcssSupport(store, new MprlManager()).Edit(new EditButtonPropertyValue
            {
                Shape = new ShapeSteelGcss(request.Shape),
                Materials = request.Shape.MaterialsInPartOrder(
                    partId => request.PartMaterials.GetValueOrDefault(partId, defaultSteel)),
            });
            if (result == null)
            {
                // Null means Cancel and carries no payload.
                return null;
            }

            // Each part's material id is looked up among the offered materials first. Any other id
            // is rebuilt from the store's MPRL data with a null Id.
            var materialsByPart = result.Shape.Data.MaterialsByPart(result.Materials)
                .ToDictionary(pair => pair.Key, pair => offered.TryGetValue(pair.Value, out var material)
                    ? material
                    // Materials occurring in existing shapes may not be offered
                    // in the request. Their MPRL name is used instead.
                    : ToGeneral(store.GetWs(pair.Value).IdMprl));
            return LegacyDialogProtocol.ToPayload(new GeneralCrossSectionEditResult(
                result.Shape.Data,
                materialsByPart));
        }

        /// <summary>
        /// Called only on offered materials, so Id.Value always has a value here; every material is
        /// entered as steel.
        /// </summary>
        private static MaterialData ToWs(GeneralCrossSectionMaterial material)
        {
            return new MaterialData
            {
                Id = material.Id.Value,
                IdMprl = new MaterialMprlData
                {
                    Id = material.Id.Value,
                    Type = MaterialType.cmmSteel,
                    Name = material.Name,
                    CountryCode = material.CountryCode.GetCodeType(),
                },
            };
        }

        private static GeneralCrossSectionMaterial ToGeneral(MaterialMprlData material)
        {
            return new GeneralCrossSectionMaterial(
                null,
                material.MprlName,
                CodeTypeHelper.ToCountryCode(material.CountryCode));
        }
    }

    /// <summary>
    /// Adapts IIdeaContainer to CommonServiceLocator. Single lookups go to the container, while
    /// DoGetAllInstances always returns an empty sequence.
    /// </summary>
    internal sealed class IdeaContainerServiceLocator : ServiceLocatorImplBase
    {
        private readonly IIdeaContainer _container;

        public IdeaContainerServiceLocator(IIdeaContainer container)
        {
            _container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            return _container.Resolve(serviceType, key);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return Array.Empty<object>();
        }
    }
}
