using System;

namespace PrideZa.SharedSettings.Attributes
{
    /// <summary>
    /// Puts a prefix in front of the key of every property whose type carries this attribute, e.g.
    /// <c>[KeyPrefix("ACI")]</c> on a code's variant of a section stores its values under
    /// "ACI.SectionName...", apart from the values of the other codes' variants of that section.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public sealed class KeyPrefixAttribute : Attribute
    {
        public KeyPrefixAttribute(string prefix)
        {
            if (string.IsNullOrWhiteSpace(prefix))
            {
                throw new ArgumentException("A key prefix can't be empty.", nameof(prefix));
            }

            Prefix = prefix;
        }

        public string Prefix { get; }
    }
}
