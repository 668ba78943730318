using System.Collections.Generic;

using SyneLin.Connections.Model;
using SyneLin.ConnectionPresenter.Presenters;

namespace SyneLin.ConnectionPresenter
{
    /// <summary>
    /// Computes the per-load-view factor (0.3..1.0) applied to the 3D arrow geometry so that the weakest
    /// arrows of a view reach at least 30 % of the strongest arrow of that view.
    /// </summary>
    public sealed class LoadArrowScaling
    {
        /// <summary>Arrow factor of the weakest arrow in a viewport (30 %).</summary>
        public const double MinimumFactor = 0.3;

        /// <summary>
        /// Each group keeps its own largest value, so normal forces, shears and moments are scaled
        /// independently of one another.
        /// </summary>
        private readonly double largestN;
        private readonly double largestShear;
        private readonly double largestMoment;

        private LoadArrowScaling(double largestN, double largestShear, double largestMoment)
        {
            this.largestN = largestN;
            this.largestShear = largestShear;
            this.largestMoment = largestMoment;
        }

        /// <summary>Scaling over the given load-in-point view-models, one largest value per load component group.</summary>
        /// <param name="loads">The load-in-point view-models of a 3D viewport.</param>
        public static LoadArrowScaling Of(IEnumerable<LoadInPointVM> loads)
        {
            // Starting at zero makes an empty sequence give all zeros, which Factor turns into a
            // full-size 1.0 factor.
            double largestN = 0;
            double largestShear = 0;
            double largestMoment = 0;

            foreach (LoadInPointVM load in loads)
            {
                // Supported-edge loads do not count toward the largest values. A supported-edge
                // load larger than the rest still gets a factor, clamped to 1.0.
                if (load.SupportedEdge)
                {
                    continue;
                }

                var member = load.LoadInPoint;
                var behavior = load.StaticBehavior;
                largestN = Largest(largestN, ActingLoadComponents.Fx(member, behavior));
                // Fy and Fz share one largest value, so the two shear arrows of a view are scaled
                // against the same maximum.
                largestShear = Largest(largestShear, ActingLoadComponents.Fy(member, behavior), ActingLoadComponents.Fz(member, behavior));
                // Mx, My and Mz share one largest value.
                largestMoment = Largest(largestMoment, ActingLoadComponents.Mx(member, behavior), ActingLoadComponents.My(member, behavior), ActingLoadComponents.Mz(member, behavior));
            }

            return new LoadArrowScaling(largestN, largestShear, largestMoment);
        }

        /// <summary>A view without load arrows.</summary>
        public static readonly LoadArrowScaling None = new LoadArrowScaling(0, 0, 0);

        /// <summary>The 0.3 to 1.0 factor of the normal force N.</summary>
        public double FactorN(double value) => Factor(value, this.largestN);

        /// <summary>The 0.3 to 1.0 factor of the shear forces Vy and Vz.</summary>
        public double FactorShear(double value) => Factor(value, this.largestShear);

        /// <summary>The 0.3 to 1.0 factor of the bending moments.</summary>
        public double FactorMoment(double value) => Factor(value, this.largestMoment);

        private static double Factor(double value, double largest)
        {
            // A zero largest value occurs with no loads, all-zero loads or None. It returns full
            // size instead of dividing by zero.
            if (largest <= 0)
            {
                return 1.0;
            }

            // With largest 100 and value 10, the factor is 0.3 + 0.7 * 0.1 = 0.37. A value of 100
            // gives 1.0. The sign is ignored, and anything above the largest is clamped to 1.0.
            return MinimumFactor + (1.0 - MinimumFactor) * System.Math.Min(System.Math.Abs(value) / largest, 1.0);
        }

        /// <summary>The largest absolute of the given values.</summary>
        private static double Largest(double largest, params double[] values)
        {
            foreach (double value in values)
            {
                // Absolute values are used, so a large negative component counts the same as a
                // positive one.
                largest = System.Math.Max(largest, System.Math.Abs(value));
            }

            return largest;
        }
    }
}
