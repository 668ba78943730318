using Autofac;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimImporter;
using PrideZa.BimImporter.Persistence;

namespace PrideZa.BimLinkHub.FeaLinkSupport;

/// <summary>
/// Wires the persisted id mapper for a project folder: the JSON persistence, the per-folder storage factory, an
/// <see cref="IProject"/> over it, and the storage reader bound to that folder.
/// </summary>
internal static class PersistedIdMap
{
    /// <summary>
    /// Call this once per container. Registering again adds duplicate registrations, and in Autofac
    /// the last one wins for single resolves.
    /// </summary>
    public static void Register(ContainerBuilder builder, string projectFolder)
    {
        builder.RegisterType<JsonPersistence>()
            .As<IFilePersistence>()
            .As<IPersistence>()
            .SingleInstance();

        builder.RegisterType<ProjectStorageFactory>()
            .SingleInstance();

        builder.RegisterType<Project>()
            .As<IProject>()
            .SingleInstance();

        // The reader is built on first resolve from the singleton factory and persistence. It
        // stays bound to the projectFolder captured here.
        builder.Register(c =>
        {
            var factory = c.Resolve<ProjectStorageFactory>();
            var persistence = c.Resolve<IFilePersistence>();
            return factory.CreateStorageReader(persistence, projectFolder);
        })
            .As<IProjectStorageReader>()
            .SingleInstance();
    }
}
