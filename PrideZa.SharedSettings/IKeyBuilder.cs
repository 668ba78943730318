using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings
{
    /// <summary>
    /// Turns property paths of a settings tree into the keys the providers store values under.
    /// </summary>
    public interface IKeyBuilder
    {
        /// <summary>The key of the value a path such as <c>root =&gt; root.Graphics.Scene3d</c> leads to.</summary>
        Key GetKey<TRoot, TValue>(Expression<Func<TRoot, TValue>> path);

        /// <summary>The key of <paramref name="property"/> of the object stored under <paramref name="parent"/>.</summary>
        Key GetKey(Key parent, PropertyInfo property);

        /// <summary>
        /// The keys of all values an object of <paramref name="type"/> stored under
        /// <paramref name="key"/> is made of; a single key when the type is a value itself.
        /// </summary>
        IReadOnlyList<KeyWithType> GetKeys(Type type, Key key);

        /// <summary>The properties of a settings section that hold settings.</summary>
        IReadOnlyList<PropertyInfo> GetProperties(Type sectionType);

        /// <summary>
        /// True when <paramref name="type"/> is stored as one value; false for a section whose
        /// properties are stored one by one.
        /// </summary>
        bool IsValue(Type type);
    }
}
