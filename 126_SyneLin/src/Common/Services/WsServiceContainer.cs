using PrideZa.IoC;

namespace SyneLin.Common
{
    /// <summary>
    /// The container the WS service host hands its service modules: the modules register their
    /// services in it (<see cref="IWsServiceModule.Registre"/>), the host resolves them from it. It
    /// works on the host's <see cref="IIdeaContainer"/> (<see cref="Container"/>), where a module
    /// also registers what needs the container's other options (instances, factories, registrations
    /// by type object).
    /// </summary>
    public class WsServiceContainer
    {
        /// <summary>A container over a new <see cref="IdeaContainer"/>.</summary>
        public WsServiceContainer()
            : this(new IdeaContainer())
        {
        }

        /// <summary>A container over <paramref name="container"/>.</summary>
        public WsServiceContainer(IIdeaContainer container)
        {
            Container = container;
        }

        /// <summary>The container the services are registered in.</summary>
        public IIdeaContainer Container { get; }

        /// <summary>Whether <typeparamref name="T"/> has an unnamed registration.</summary>
        public bool IsRegistered<T>() => Container.IsRegistered<T>();

        /// <summary>Registers <typeparamref name="TTo"/> as the unnamed implementation of <typeparamref name="TFrom"/>; a later registration takes its place.</summary>
        public WsServiceContainer RegisterType<TFrom, TTo>(params InjectionMember[] injectionMembers)
            where TTo : TFrom
        {
            Container.RegisterType<TFrom, TTo>(injectionMembers);
            return this;
        }

        /// <summary>Registers <typeparamref name="TTo"/> as the implementation of <typeparamref name="TFrom"/> named <paramref name="name"/>.</summary>
        public WsServiceContainer RegisterType<TFrom, TTo>(string name, params InjectionMember[] injectionMembers)
            where TTo : TFrom
        {
            Container.RegisterType<TFrom, TTo>(name, injectionMembers);
            return this;
        }

        /// <summary>A new object of the unnamed registration of <typeparamref name="T"/>, built with what the container holds.</summary>
        public T Resolve<T>() => Container.Resolve<T>();

        /// <summary>A new object of the registration of <typeparamref name="T"/> named <paramref name="name"/>.</summary>
        public T Resolve<T>(string name) => Container.Resolve<T>(name);
    }
}
