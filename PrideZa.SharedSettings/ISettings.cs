using System;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.SharedSettings
{
    /// <summary>
    /// Reads and writes a settings root through layered providers. A path such as
    /// <c>root =&gt; root.Graphics.Scene3d</c> picks the value or section; each of its values comes
    /// from the first provider that holds it.
    /// </summary>
    public interface ISettings<TRoot>
        where TRoot : IRoot, new()
    {
        TValue Fetch<TValue>(Expression<Func<TRoot, TValue>> path);

        Task<TValue> FetchAsync<TValue>(Expression<Func<TRoot, TValue>> path, CancellationToken cancellationToken = default);

        /// <summary>Stores <paramref name="value"/> at <paramref name="path"/> in <paramref name="provider"/>.</summary>
        void Write<TValue>(Expression<Func<TRoot, TValue>> path, TValue value, IProvider provider);

        /// <summary>
        /// Calls <paramref name="onChanged"/> with the value at <paramref name="path"/>, fetched
        /// again, whenever a value at or below it is written. Disposing the result ends it.
        /// </summary>
        IDisposable Subscribe<TValue>(Expression<Func<TRoot, TValue>> path, Action<TValue> onChanged);
    }
}
