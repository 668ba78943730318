using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Materials;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.DataModel.CrossSections
{
    /// <summary>
    /// A part of any cross-section chain.
    /// </summary>
    public record CrossSectionPart : Entity
    {
        /// <summary>
        /// Identifier of component unique to parent cross section.
        /// </summary>
        public required int PartId { get; init; }

        /// <summary>
        /// Component name.
        /// </summary>
        public required string Name { get; init; }

        /// <summary>
        /// Shape of component.
        /// </summary>
        [Aggregate]
        public required Shape Shape
        {
            // The slot key comes from nameof, so a rename changes it. Because the property is
            // required, object initializers must supply the shape, which is why the plain getter
            // is used rather than the nullable one.
            get => GetRef<Shape>(nameof(Shape));
            init => SetRef(value, nameof(Shape));
        }

        /// <summary>
        /// Gets the associated material of item.
        /// </summary>
        [Reference]
        public required MaterialBase Material
        {
            // Marked Reference, while Shape is marked Aggregate. Both are required and sit in
            // separate slots keyed by property name.
            get => GetRef<MaterialBase>(nameof(Material));
            init => SetRef(value, nameof(Material));
        }

        /// <summary>
        /// Point of anchorage with respect to polygon bounding box
        /// 7 | 8 | 9
        /// 4 | 5 | 6
        /// 1 | 2 | 3
        /// </summary>
        public int InsertPointID { get; init; }

        /// <summary>
        /// The offset along local vertical direction.
        /// </summary>
        public double OffsetY { get; init; }

        /// <summary>
        /// The offset along local horizontal direction.
        /// </summary>
        public double OffsetZ { get; init; }

        /// <summary>
        /// Rotation about local center of shape in positive rotation.
        /// </summary>
        public double Rotation { get; init; }

        /// <summary>
        /// Rotation of the whole shape about local zero (anchorage) point in positive direction.
        /// </summary>
        public double InsertionPointRotation { get; init; }

        /// <summary>
        /// Mirroring for local y-axis.
        /// </summary>
        public bool MirrorY { get; init; }

        /// <summary>
        /// Mirroring for local z-axis.
        /// </summary>
        public bool MirrorZ { get; init; }

        /// <summary>
        /// Mesh size override for the part.
        /// </summary>
        public double MeshSize { get; init; }

        /// <summary>
        /// Determines whether to calculate mesh size override for the part.
        /// </summary>
        public bool CustomMeshSize { get; init; }

        /// <summary>
        /// Most bottom number
        /// </summary>
        public int ZeroPointID { get; init; }

        /// <summary>
        /// Id of previous cross-section part connected in wizard; -1 if no other previous connection.
        /// </summary>
        public int PrevComponentID { get; init; }

        /// <summary>
        /// Id of next cross-section part connected in wizard; -1 if no other next connection.
        /// </summary>
        public int NextComponentID { get; init; }

        /// <summary>
        /// Id of related cross-section part connected in wizard; -1 if no other next connection.
        /// </summary>
        public int RelatedComponentID { get; init; }
    }
}
