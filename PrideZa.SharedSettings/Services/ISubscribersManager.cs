using System;
using System.Collections.Generic;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Services
{
    /// <summary>
    /// Tells whoever follows a part of a settings root that values in it were written, whichever
    /// accessor wrote them.
    /// </summary>
    public interface ISubscribersManager
    {
        /// <summary>
        /// Calls <paramref name="onChanged"/> after each write of a value at or below
        /// <paramref name="key"/> of <paramref name="rootType"/>, or of the section holding it.
        /// Disposing the result ends the subscription.
        /// </summary>
        IDisposable Subscribe(Type rootType, Key key, Action onChanged);

        void Notify(Type rootType, IEnumerable<Key> changedKeys);
    }
}
