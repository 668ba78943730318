#nullable enable
using System;

namespace PrideZa.Common.Presentation3D.Observing
{
    /// <summary>
    /// Exposes the current value of a tracked source together with a disposable handle whose
    /// disposal removes the underlying notification registration.
    /// </summary>
    public interface IPropertyObserver : IDisposable
    {
        /// <summary>Current observed value.</summary>
        object? Value { get; }
    }
}
