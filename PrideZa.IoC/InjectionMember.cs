using System;
using System.Linq;

namespace PrideZa.IoC
{
    /// <summary>
    /// Extra construction rules handed to a registration, such as the constructor to call.
    /// </summary>
    public abstract class InjectionMember
    {
        internal abstract Unity.Injection.InjectionMember ToUnity();
    }

    /// <summary>
    /// Picks the constructor whose parameters match the given values: a <see cref="Type"/> is
    /// resolved from the container, a <see cref="ResolvedParameter{T}"/> is resolved by name, and
    /// any other value is passed as it is.
    /// </summary>
    public class InjectionConstructor : InjectionMember
    {
        private readonly object[] parameters;

        public InjectionConstructor(params object[] parameters)
        {
            this.parameters = parameters ?? Array.Empty<object>();
        }

        internal override Unity.Injection.InjectionMember ToUnity()
        {
            return new Unity.Injection.InjectionConstructor(
                parameters.Select(p => p is ResolvedParameter resolved ? resolved.ToUnityParameter() : p).ToArray());
        }
    }

    /// <summary>
    /// A constructor argument resolved from the container, optionally under a registration name.
    /// </summary>
    public abstract class ResolvedParameter
    {
        internal abstract object ToUnityParameter();
    }

    /// <summary>
    /// A constructor argument of type <typeparamref name="T"/> resolved from the container under
    /// <see cref="Name"/>.
    /// </summary>
    public class ResolvedParameter<T> : ResolvedParameter
    {
        public ResolvedParameter()
        {
        }

        public ResolvedParameter(string name)
        {
            Name = name;
        }

        public string Name { get; }

        internal override object ToUnityParameter() => new Unity.Injection.ResolvedParameter<T>(Name);
    }
}
