using System;

namespace SyneLin.Common
{
    /// <summary>
    /// Identifies an item of the structural model (a node, a member...) by its number; the
    /// workspace passes lists of them between its plug-ins and services.
    /// </summary>
    public class ModelItemIdentifier : IEquatable<ModelItemIdentifier>
    {
        public ModelItemIdentifier()
        {
        }

        public ModelItemIdentifier(int id)
        {
            Id = id;
        }

        /// <summary>The item's number.</summary>
        public int Id { get; set; }

        public bool Equals(ModelItemIdentifier other) => other != null && other.Id == Id;

        public override bool Equals(object obj) => Equals(obj as ModelItemIdentifier);

        public override int GetHashCode() => Id;

        public override string ToString() => Id.ToString();
    }
}
