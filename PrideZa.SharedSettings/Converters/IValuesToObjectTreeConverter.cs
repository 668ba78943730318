using System;
using System.Collections.Generic;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Converters
{
    /// <summary>
    /// Turns the flat values the providers store into the object tree of a settings section, and
    /// an object tree back into values.
    /// </summary>
    public interface IValuesToObjectTreeConverter
    {
        /// <summary>
        /// Builds the object of <paramref name="type"/> stored under <paramref name="key"/>. A
        /// section no value lies under comes out null, as does a missing reference-type value.
        /// </summary>
        object ToObjectTree(Type type, Key key, IReadOnlyDictionary<Key, object> values);

        /// <summary>The values <paramref name="tree"/>, stored under <paramref name="key"/>, is made of.</summary>
        IDictionary<Key, object> ToValues(Type type, Key key, object tree);
    }
}
