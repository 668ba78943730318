using PrideZa.DataModel.Common;

namespace PrideZa.DataModel.CrossSections
{
    /// <summary>
    /// The set of 2D cross-section characteristics.
    /// </summary>
    public record CrossSectionCharacteristics : Entity
    {
        /// <summary>
        /// Cross-section area.
        /// </summary>
        public double A { get; init; }

        /// <summary>
        /// Cross-section shear area in direction Y.
        /// </summary>
        public double Av1 { get; init; }

        /// <summary>
        /// Cross-section shear area in direction Z.
        /// </summary>
        public double Av2 { get; init; }

        /// <summary>
        /// Cross-section statical moment to x-axis.
        /// </summary>
        public double Sx { get; init; }

        /// <summary>
        /// Cross-section statical moment to y-axis.
        /// </summary>
        public double Sy { get; init; }

        /// <summary>
        /// Cross-section second moment to x-axis.
        /// </summary>
        public double Ix { get; init; }

        /// <summary>
        /// Cross-section second moment to y-axis.
        /// </summary>
        public double Iy { get; init; }

        /// <summary>
        /// Cross-section inertia product to xy-coordinates.
        /// </summary>
        public double Ixy { get; init; }

        /// <summary>
        /// Cross-section torsional constant.
        /// </summary>
        public double It { get; init; }

        /// <summary>
        /// Cross-section torsional constant.
        /// </summary>
        /// <remarks>
        /// Not computed in v22.
        /// </remarks>
        public double C { get; init; }

        /// <summary>
        /// Cross-section warping constant.
        /// </summary>
        /// <remarks>
        /// Not computed in v22.
        /// </remarks>
        public double Iw { get; init; }

        /// <summary>
        /// Gets the plastic section modulus component around the y-axis for the top fiber.
        /// </summary>
        public double Wpl1 { get; init; }

        /// <summary>
        /// Gets the plastic section modulus component around the y-axis for the bottom fiber.
        /// </summary>
        public double Wpl2 { get; init; }

        /// <summary>
        /// Gets the elastic section modulus component around the y-axis for the top fiber.
        /// </summary>
        public double Wel1 { get; init; }

        /// <summary>
        /// Gets the elastic section modulus component around the y-axis for the bottom fiber.
        /// </summary>
        public double Wel2 { get; init; }

        /// <summary>
        /// The x-coordinate of the shear centre.
        /// </summary>
        /// <remarks>
        /// Not computed in v22.
        /// </remarks>
        public double X0 { get; init; }

        /// <summary>
        /// The y-coordinate of the shear centre.
        /// </summary>
        /// <remarks>
        /// Not computed in v22.
        /// </remarks>
        public double Y0 { get; init; }
    }
}
