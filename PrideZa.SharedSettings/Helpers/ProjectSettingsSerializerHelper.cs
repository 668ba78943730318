using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Helpers
{
    /// <summary>
    /// Knows the keys of a project-settings root, so the project's stored values (key and value
    /// pairs) can be written and read back with their types.
    /// </summary>
    public class ProjectSettingsSerializerHelper
    {
        private readonly IKeyBuilder keyBuilder;

        public ProjectSettingsSerializerHelper(IKeyBuilder keyBuilder)
        {
            this.keyBuilder = keyBuilder ?? throw new ArgumentNullException(nameof(keyBuilder));
        }

        /// <summary>Every key of <typeparamref name="TRoot"/> with the type of its value.</summary>
        public SortedSet<KeyWithType> GetKeys<TRoot>()
            where TRoot : IRoot, new()
        {
            return new SortedSet<KeyWithType>(keyBuilder.GetKeys(typeof(TRoot), Key.Root));
        }
    }
}
