namespace PrideZa.IoC
{
    /// <summary>
    /// How long the container keeps an object it built for a registration.
    /// </summary>
    public enum TypeLifetimeManager
    {
        /// <summary>A new object on every resolve.</summary>
        Transient,

        /// <summary>One object for the container and its children, disposed with the container.</summary>
        Singleton,

        /// <summary>One object for the container that holds the registration, disposed with it.</summary>
        ContainerControlledLifetimeManager,
    }
}
