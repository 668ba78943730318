using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Common.Entities;
using PrideZa.DataModel.CrossSections.Shapes;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.DataModel.CrossSections
{
    /// <summary>
    /// Cross section model, it can be predefined or custom.
    /// </summary>
    public abstract record CrossSection : Entity
    {
        /// <summary>
        /// Characteristics enforced on the cross section instead of the computed ones.
        /// </summary>
        [Aggregate]
        public CrossSectionCharacteristics EnforcedCharacteristics
        {
            // The slot key comes from nameof, so renaming this property also renames its stored
            // key. Unlike a part's Shape, it is not required and is read through the nullable
            // getter, so it may be unset.
            get => GetRefNullable<CrossSectionCharacteristics>(nameof(EnforcedCharacteristics));
            init => SetRef(value, nameof(EnforcedCharacteristics));
        }

        /// <summary>
        /// Held as a plain value rather than through the name-keyed reference slots.
        /// </summary>
        public LibraryReference LibraryReference { get; set;}

        /// <summary>
        /// Gets the user-defined cross section name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Rotation of the cross-section in the code plane.
        /// </summary>
        public double CrossSectionRotation { get; set; } = 0.0;

        /// <summary>
        /// Gets the origin of the entity, specifying its source or provenance.
        /// </summary>
        public EntityOrigin Origin { get; init; }
    }
}
