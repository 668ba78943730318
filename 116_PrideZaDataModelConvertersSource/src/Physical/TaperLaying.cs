using System;
using System.Globalization;

namespace PrideZa.DataModel.Converters.Source.Physical
{
    /// <summary>
    /// Reasons why a taper cannot be laid as a single element.
    /// </summary>
    public static class TaperLaying
    {
        /// <summary>
        /// How far a span position, written as a fraction of the member, may stray from the whole member.
        /// </summary>
        private const double SpanPositionTolerance = 1e-6;

        /// <summary>
        /// The reason the member's element count or the taper's span count rules out a single element,
        /// or <c>null</c> when neither does.
        /// </summary>
        public static string CountsReason(int elementCount, int spanCount)
        {
            // The element count is checked first, so when both counts differ only the element
            // count is reported.
            if (elementCount != 1)
            {
                return $"the member has {elementCount} elements";
            }

            if (spanCount != 1)
            {
                return $"the taper has {spanCount} spans";
            }

            return null;
        }

        /// <summary>
        /// The reason a taper does not run over the whole of its member, or <c>null</c> when it does.
        /// </summary>
        public static string RangeReason(double spanStart, double spanEnd)
        {
            // Written as negated comparisons, so a NaN position is not reported. Example:
            // 0.0000005 to 0.9999995 passes, while 0.1 to 1.0 is reported.
            if (!(Math.Abs(spanStart) > SpanPositionTolerance)
                && !(Math.Abs(spanEnd - 1.0) > SpanPositionTolerance))
            {
                return null;
            }

            // The invariant culture keeps the decimal point in the message whatever the thread
            // culture is.
            return string.Create(
                CultureInfo.InvariantCulture,
                $"its span runs from {spanStart} to {spanEnd} rather than over the whole member");
        }
    }
}
