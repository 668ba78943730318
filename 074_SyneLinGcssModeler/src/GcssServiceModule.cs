/*
 * Registers the modeler's editors, reports, data manager, DXF selectors and cross-section solver
 * in the service container. The geometry editor is registered only when absent. Everything else
 * sits under the check for IGcssEditor, so a repeated call leaves existing mappings in place.
 */
using SyneLin.Common;
using SyneLin.GeometricItems;
using SyneLin.GcssModeler.DataManager;
using CI.Common.Reflection;
using CI.StructModel;
using CI.Services.Common;
using SyneLin.GcssModeler.DxfSelector;
using SyneLin.Prestress.DxfSelector;
using PrideZa.IoC;

namespace SyneLin.GcssModeler
{
    public class GcssServiceModule : IWsServiceModule
    {
        public void Registre(WsServiceContainer wsContainer)
        {
            if (!wsContainer.IsRegistered<IGeomItemsEditor>())
            {
                wsContainer.RegisterType<IGeomItemsEditor, GeomItemsEditor>();
            }

            if (!wsContainer.IsRegistered<IGcssEditor>())
            {
                // Checked and registered on the inner Container; each report constructor below
                // takes IUnitsProvider.
                if (!wsContainer.Container.IsRegistered<IUnitsProvider>())
                {
                    wsContainer.Container.RegisterType<IUnitsProvider, UnitsProvider>();
                }

                wsContainer.RegisterType<IGcssEditor, GcssEditor>();

                // The three reports share one constructor signature and differ only by
                // registration name; the string argument is resolved from the container under the
                // name TempDirReport.
                wsContainer.RegisterType<IWsReport, BriefReport>("GcssBrief",
                    new InjectionConstructor(typeof(IUnitsProvider), typeof(IGcssEditor),
                        new ResolvedParameter<string>("TempDirReport"), typeof(IWsCallback)));
                wsContainer.RegisterType<IWsReport, DetailedReport>("GcssDetailed",
                    new InjectionConstructor(typeof(IUnitsProvider), typeof(IGcssEditor),
                        new ResolvedParameter<string>("TempDirReport"), typeof(IWsCallback)));
                wsContainer.RegisterType<IWsReport, ResultReport>("GcssResult",
                    new InjectionConstructor(typeof(IUnitsProvider), typeof(IGcssEditor),
                        new ResolvedParameter<string>("TempDirReport"), typeof(IWsCallback)));

                wsContainer.RegisterType<IGcssDataManagerProvider, GcssDataManagerProvider>();
                wsContainer.RegisterType<IGcssDxfSelector, GcssDxfSelector>();
                wsContainer.RegisterType<ITendonDxfSelector, TendonDxfSelector>();
                wsContainer.Container.RegisterType<IGcssDataManager, GcssDataManagerSM>(
                    new InjectionConstructor(typeof(IIdeaContainer), typeof(IStructuralModel)));

                // The solver type is loaded by name from another assembly at run time; the true
                // argument makes the lookup throw when the type is missing instead of registering
                // null.
                System.Type additionalSolver = ReflectionTools.LoadAssemblyByFileName("AnalysisModelCreator").GetType("CI.K2Solver.CrossSectionFService", true);
                wsContainer.Container.RegisterType(typeof(ICrossSectionSolver), additionalSolver);
            }
        }
    }
}
