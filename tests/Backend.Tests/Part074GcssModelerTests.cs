/*
 * Checks that GcssServiceModule.Registre fills a WsServiceContainer, prepared by HostContainer,
 * with editors, named reports, a data manager, selectors and a solver, and that each resolves to
 * the expected type. The second test registers an editor and a units provider before the module
 * runs. It also overrides a named report between two Registre calls. It then checks that Registre
 * replaces neither the earlier registrations nor the override.
 */
using System.IO;
using CI.Services.Common;
using CI.StructModel;
using PrideZa.IoC;
using SyneLin.Common;
using SyneLin.GcssModeler;
using SyneLin.GcssModeler.DataManager;
using SyneLin.GcssModeler.DxfSelector;
using SyneLin.GeometricItems;
using SyneLin.Prestress.DxfSelector;
using Xunit;

namespace Backend.Tests;

public class Part074GcssModelerTests
{
    /// <summary>
    /// Empty callback whose type lets the first test tell that the report received the host's
    /// instance.
    /// </summary>
    private sealed class HostCallback : IWsCallback
    {
    }

    /// <summary>
    /// Empty editor registered before the module runs, so the second test can tell whether Registre
    /// overwrote the IGeomItemsEditor registration.
    /// </summary>
    private sealed class EarlierEditor : IGeomItemsEditor
    {
    }

    /// <summary>The container as the WS service host prepares it for its modules.</summary>
    private static WsServiceContainer HostContainer(IStructuralModel model)
    {
        var container = new WsServiceContainer();
        container.Container.RegisterInstance<IWsCallback>(new HostCallback());
        // This named string is what ResultReport.TempDirectory is expected to hold, and what the
        // override in the second test resolves by name.
        container.Container.RegisterInstance("TempDirReport", Path.GetTempPath());
        // The first test expects this exact instance in GcssDataManagerSM.StructuralModel, checked
        // with Assert.Same.
        container.Container.RegisterInstance(model);
        return container;
    }

    [Fact]
    public void Registre_registers_the_editors_reports_data_manager_selectors_and_solver_and_they_resolve()
    {
        var model = new StructuralModel(Path.GetTempPath());
        WsServiceContainer container = HostContainer(model);

        new GcssServiceModule().Registre(container);

        Assert.IsType<GeomItemsEditor>(container.Resolve<IGeomItemsEditor>());
        Assert.IsType<GcssEditor>(container.Resolve<IGcssEditor>());
        Assert.IsType<BriefReport>(container.Resolve<IWsReport>("GcssBrief"));
        Assert.IsType<DetailedReport>(container.Resolve<IWsReport>("GcssDetailed"));
        var report = Assert.IsType<ResultReport>(container.Resolve<IWsReport>("GcssResult"));
        Assert.Equal(Path.GetTempPath(), report.TempDirectory);
        Assert.IsType<HostCallback>(report.Callback);
        Assert.IsType<UnitsProvider>(report.UnitsProvider);
        Assert.IsType<GcssDataManagerProvider>(container.Resolve<IGcssDataManagerProvider>());
        Assert.IsType<GcssDxfSelector>(container.Resolve<IGcssDxfSelector>());
        Assert.IsType<TendonDxfSelector>(container.Resolve<ITendonDxfSelector>());
        // Resolved through the inner container, which the manager is expected to hold as its
        // Container instead of the wrapper.
        var manager = Assert.IsType<GcssDataManagerSM>(container.Container.Resolve<IGcssDataManager>());
        Assert.Same(model, manager.StructuralModel);
        Assert.Same(container.Container, manager.Container);
        // The solver comes from the assembly AnalysisModelCreator, found by name.
        Assert.Equal("CI.K2Solver.CrossSectionFService", container.Container.Resolve<ICrossSectionSolver>().GetType().FullName);
    }

    [Fact]
    public void Registrations_of_an_earlier_module_and_of_an_earlier_call_stay()
    {
        WsServiceContainer container = HostContainer(new StructuralModel(Path.GetTempPath()));
        // Registered before Registre runs; the assertions at the end expect it to survive both
        // Registre calls.
        container.RegisterType<IGeomItemsEditor, EarlierEditor>();
        var units = new UnitsProvider();
        container.Container.RegisterInstance<IUnitsProvider>(units);

        new GcssServiceModule().Registre(container);
        // Points "GcssBrief" at DetailedReport between the two calls; the second Registre must not
        // set it back to BriefReport.
        container.RegisterType<IWsReport, DetailedReport>("GcssBrief",
            new InjectionConstructor(typeof(IUnitsProvider), typeof(IGcssEditor), new ResolvedParameter<string>("TempDirReport"), typeof(IWsCallback)));
        new GcssServiceModule().Registre(container);

        Assert.IsType<EarlierEditor>(container.Resolve<IGeomItemsEditor>());
        // The result report must receive the units provider registered above, not a new
        // UnitsProvider from the module.
        Assert.Same(units, ((GcssReport)container.Resolve<IWsReport>("GcssResult")).UnitsProvider);
        Assert.IsType<DetailedReport>(container.Resolve<IWsReport>("GcssBrief"));
    }
}
