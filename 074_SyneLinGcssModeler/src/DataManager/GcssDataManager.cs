using CI.StructModel;
using PrideZa.IoC;

namespace SyneLin.GcssModeler.DataManager
{
    /// <summary>
    /// The provider of the cross-section editor's data manager that <see cref="GcssServiceModule"/>
    /// registers. No caller calls a member of it yet.
    /// </summary>
    public interface IGcssDataManagerProvider
    {
    }

    /// <summary>The provider of the cross-section editor's data manager.</summary>
    public class GcssDataManagerProvider : IGcssDataManagerProvider
    {
    }

    /// <summary>
    /// The data manager of the cross-section editor. No caller calls a member of it yet.
    /// </summary>
    public interface IGcssDataManager
    {
    }

    /// <summary>
    /// The data manager that keeps the editor's data in a structural model: it works with the host's
    /// container and the model the host registered there.
    /// </summary>
    public class GcssDataManagerSM : IGcssDataManager
    {
        public GcssDataManagerSM(IIdeaContainer container, IStructuralModel structuralModel)
        {
            Container = container;
            StructuralModel = structuralModel;
        }

        public IIdeaContainer Container { get; }

        public IStructuralModel StructuralModel { get; }
    }
}
