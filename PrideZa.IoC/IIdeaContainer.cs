using System;
using Unity.Extension;

namespace PrideZa.IoC
{
    /// <summary>
    /// The product's dependency-injection container. Registration calls return the container so
    /// they can be chained.
    /// </summary>
    /// <remarks>
    /// An unnamed registration replaces the earlier unnamed one for a single resolve, as later
    /// registrations win in Microsoft.Extensions.DependencyInjection too; resolving
    /// <c>IEnumerable&lt;T&gt;</c> still gets one object of every type that was registered for T.
    /// </remarks>
    public interface IIdeaContainer : IDisposable
    {
        IIdeaContainer RegisterType<T>(params InjectionMember[] injectionMembers);

        IIdeaContainer RegisterType<T>(TypeLifetimeManager lifetime, params InjectionMember[] injectionMembers);

        IIdeaContainer RegisterType<TFrom, TTo>(params InjectionMember[] injectionMembers)
            where TTo : TFrom;

        IIdeaContainer RegisterType<TFrom, TTo>(TypeLifetimeManager lifetime, params InjectionMember[] injectionMembers)
            where TTo : TFrom;

        IIdeaContainer RegisterType<TFrom, TTo>(string name, params InjectionMember[] injectionMembers)
            where TTo : TFrom;

        IIdeaContainer RegisterType<TFrom, TTo>(string name, TypeLifetimeManager lifetime, params InjectionMember[] injectionMembers)
            where TTo : TFrom;

        IIdeaContainer RegisterType(Type from, Type to, string name = null, TypeLifetimeManager lifetime = TypeLifetimeManager.Transient, params InjectionMember[] injectionMembers);

        IIdeaContainer RegisterSingleton<TFrom, TTo>(string name, params InjectionMember[] injectionMembers)
            where TTo : TFrom;

        IIdeaContainer RegisterInstance<T>(T instance);

        IIdeaContainer RegisterInstance<T>(string name, T instance);

        /// <summary>
        /// Registers a factory that builds <typeparamref name="T"/> on each resolve of
        /// <paramref name="name"/>.
        /// </summary>
        IIdeaContainer RegisterFactory<T>(string name, Func<IIdeaContainer, object> factory);

        /// <summary>
        /// Adds a Unity extension. An extension of a type already added is not added again.
        /// </summary>
        IIdeaContainer AddExtension(UnityContainerExtension extension);

        T Resolve<T>();

        T Resolve<T>(string name);

        object Resolve(Type type);

        object Resolve(Type type, string name);

        /// <summary>
        /// Resolves <typeparamref name="T"/>, or gives default when it isn't registered and can't
        /// be built.
        /// </summary>
        T TryResolve<T>();

        bool IsRegistered<T>();

        bool IsRegistered<T>(string name);

        bool IsRegistered(Type type, string name = null);
    }
}
