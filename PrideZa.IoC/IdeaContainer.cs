/*
 * Wraps a Unity container behind IIdeaContainer. Every typed RegisterType and RegisterSingleton
 * overload funnels into the Type-based RegisterType, which turns the product's lifetime enum and
 * injection members into Unity ones through the two ToUnity helpers. Unnamed mappings are stored
 * twice so collection resolves keep earlier types. Resolves pass straight to Unity, and TryResolve
 * turns a failed resolve into default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Unity;
using Unity.Extension;
using Unity.Lifetime;

namespace PrideZa.IoC
{
    /// <summary>
    /// <see cref="IIdeaContainer"/> over a Unity container. The container can resolve itself as
    /// <see cref="IIdeaContainer"/>.
    /// </summary>
    public class IdeaContainer : IIdeaContainer
    {
        /// <summary>
        /// Prefix of the hidden names under which unnamed registrations are also kept, so that
        /// <c>IEnumerable&lt;T&gt;</c> sees every type registered for T and not only the last.
        /// </summary>
        private const string CollectionNamePrefix = "PrideZa.IoC.Collection:";

        /// <summary>
        /// Owned by this wrapper: Dispose disposes it.
        /// </summary>
        private readonly IUnityContainer unity;
        /// <summary>
        /// Exact runtime types of the extensions added so far. AddExtension checks it, so a second
        /// instance of one type is skipped while a subclass still counts as new.
        /// </summary>
        private readonly HashSet<Type> extensionTypes = new HashSet<Type>();

        public IdeaContainer()
            : this(new UnityContainer())
        {
        }

        public IdeaContainer(IUnityContainer unity)
        {
            this.unity = unity ?? throw new ArgumentNullException(nameof(unity));
            // With an externally controlled lifetime Unity does not own the wrapper, so disposing
            // Unity does not call back into this Dispose.
            this.unity.RegisterInstance<IIdeaContainer>(this, new ExternallyControlledLifetimeManager());
        }

        /// <summary>The Unity container underneath.</summary>
        public IUnityContainer UnityContainer => unity;

        public IIdeaContainer RegisterType<T>(params InjectionMember[] injectionMembers)
            => RegisterType(typeof(T), typeof(T), null, TypeLifetimeManager.Transient, injectionMembers);

        public IIdeaContainer RegisterType<T>(TypeLifetimeManager lifetime, params InjectionMember[] injectionMembers)
            => RegisterType(typeof(T), typeof(T), null, lifetime, injectionMembers);

        public IIdeaContainer RegisterType<TFrom, TTo>(params InjectionMember[] injectionMembers)
            where TTo : TFrom
            => RegisterType(typeof(TFrom), typeof(TTo), null, TypeLifetimeManager.Transient, injectionMembers);

        public IIdeaContainer RegisterType<TFrom, TTo>(TypeLifetimeManager lifetime, params InjectionMember[] injectionMembers)
            where TTo : TFrom
            => RegisterType(typeof(TFrom), typeof(TTo), null, lifetime, injectionMembers);

        public IIdeaContainer RegisterType<TFrom, TTo>(string name, params InjectionMember[] injectionMembers)
            where TTo : TFrom
            => RegisterType(typeof(TFrom), typeof(TTo), name, TypeLifetimeManager.Transient, injectionMembers);

        public IIdeaContainer RegisterType<TFrom, TTo>(string name, TypeLifetimeManager lifetime, params InjectionMember[] injectionMembers)
            where TTo : TFrom
            => RegisterType(typeof(TFrom), typeof(TTo), name, lifetime, injectionMembers);

        /// <summary>
        /// A null to maps from onto itself, as in RegisterType&lt;T&gt;.
        /// </summary>
        public IIdeaContainer RegisterType(Type from, Type to, string name = null, TypeLifetimeManager lifetime = TypeLifetimeManager.Transient, params InjectionMember[] injectionMembers)
        {
            if (from == null)
            {
                throw new ArgumentNullException(nameof(from));
            }

            to ??= from;
            // The hidden registration further down builds its own lifetime manager and members
            // with a second ToUnity call rather than reusing these.
            var members = ToUnity(injectionMembers);
            unity.RegisterType(from, to, name, ToUnity(lifetime), members);
            // Named and self mappings are not stored twice. For example, unnamed IFoo to A and
            // then IFoo to B leave B for a plain resolve, while A and B each keep their own hidden
            // name. Registering A again overwrites its hidden entry rather than adding one.
            if (name == null && from != to)
            {
                // Kept once more under a name of its own type, so a later unnamed registration of
                // another type for the same service doesn't drop it from the collection.
                unity.RegisterType(from, to, CollectionNamePrefix + to.AssemblyQualifiedName, ToUnity(lifetime), ToUnity(injectionMembers));
            }

            return this;
        }

        public IIdeaContainer RegisterSingleton<TFrom, TTo>(string name, params InjectionMember[] injectionMembers)
            where TTo : TFrom
            => RegisterType(typeof(TFrom), typeof(TTo), name, TypeLifetimeManager.Singleton, injectionMembers);

        public IIdeaContainer RegisterInstance<T>(T instance)
        {
            // The container-controlled lifetime ties the instance to this container, which
            // disposes it with itself.
            unity.RegisterInstance(typeof(T), null, instance, new ContainerControlledLifetimeManager());
            return this;
        }

        public IIdeaContainer RegisterInstance<T>(string name, T instance)
        {
            unity.RegisterInstance(typeof(T), name, instance, new ContainerControlledLifetimeManager());
            return this;
        }

        public IIdeaContainer RegisterFactory<T>(string name, Func<IIdeaContainer, object> factory)
        {
            if (factory == null)
            {
                throw new ArgumentNullException(nameof(factory));
            }

            // The factory gets this wrapper, not the Unity container, so it resolves through the
            // same registrations.
            unity.RegisterFactory(typeof(T), name, _ => factory(this), new TransientLifetimeManager());
            return this;
        }

        public IIdeaContainer AddExtension(UnityContainerExtension extension)
        {
            if (extension == null)
            {
                throw new ArgumentNullException(nameof(extension));
            }

            if (extensionTypes.Add(extension.GetType()))
            {
                unity.AddExtension(extension);
            }

            return this;
        }

        public T Resolve<T>() => (T)unity.Resolve(typeof(T), null);

        public T Resolve<T>(string name) => (T)unity.Resolve(typeof(T), name);

        public object Resolve(Type type) => unity.Resolve(type, null);

        public object Resolve(Type type, string name) => unity.Resolve(type, name);

        public T TryResolve<T>()
        {
            var type = typeof(T);
            // An unregistered interface or abstract type can't be built, so it gives default at
            // once. A concrete type is still tried even when unregistered.
            if ((type.IsInterface || type.IsAbstract) && !unity.IsRegistered(type))
            {
                return default;
            }

            try
            {
                return (T)unity.Resolve(type, null);
            }
            catch (ResolutionFailedException)
            {
                return default;
            }
        }

        public bool IsRegistered<T>() => unity.IsRegistered(typeof(T), null);

        public bool IsRegistered<T>(string name) => unity.IsRegistered(typeof(T), name);

        public bool IsRegistered(Type type, string name = null) => unity.IsRegistered(type, name);

        public void Dispose()
        {
            unity.Dispose();
            GC.SuppressFinalize(this);
        }

        private static ITypeLifetimeManager ToUnity(TypeLifetimeManager lifetime)
        {
            // Every call gives a new manager, so no two registrations share one. An enum value
            // outside the three known ones throws.
            return lifetime switch
            {
                TypeLifetimeManager.Transient => new TransientLifetimeManager(),
                TypeLifetimeManager.Singleton => new SingletonLifetimeManager(),
                TypeLifetimeManager.ContainerControlledLifetimeManager => new ContainerControlledLifetimeManager(),
                _ => throw new ArgumentOutOfRangeException(nameof(lifetime), lifetime, null),
            };
        }

        private static Unity.Injection.InjectionMember[] ToUnity(InjectionMember[] members)
        {
            // A null array becomes an empty one, so Unity always gets an array.
            return (members ?? Array.Empty<InjectionMember>()).Select(m => m.ToUnity()).ToArray();
        }
    }
}
