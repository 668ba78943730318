/*
 * Implements the anchorage logger interface with methods that do nothing, so callers can log
 * without checks while no text is kept and SaveOutput writes no file.
 */
namespace PrideZa.ConnectionCheck.GeometricCalculations.CalculationLogger
{
    using CI.Geometry3D;
    using System.Collections.Generic;

    public class NullAnchorageCalcLogger : IAnchorageCalcLogger
    {
        /// <summary>
        /// AnchorId and SegIndex are plain properties that stay at zero unless set; no header is
        /// built from them.
        /// </summary>
        public int AnchorId { get; set; }

        public int SegIndex { get; set; }

        public void Log(string message)
        {
        }

        public void Log(string header, string body)
        {
        }

        public void Log(string header, double value, bool condition = true)
        {
        }

        public void Log(string header, IEnumerable<double> list, bool condition = true)
        {
        }

        public void Log(string header, IMatrix44 lcs)
        {
        }

        public void SaveOutput(string dirPath, string filename)
        {
        }
    }
}
