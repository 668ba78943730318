namespace PrideZa.ConnectionCheck.GeometricCalculations.CalculationLogger
{
    using CI.Geometry3D;
    using System.Collections.Generic;

    /// <summary>
    /// A text log of one anchor's anchorage calculation (which anchor and edge segment it is for,
    /// then headed values), saved into a file when the calculation is done.
    /// </summary>
    public interface IAnchorageCalcLogger
    {
        int AnchorId { get; set; }

        int SegIndex { get; set; }

        void Log(string message);

        void Log(string header, string body);

        void Log(string header, double body, bool condition = true);

        void Log(string header, IEnumerable<double> list, bool condition = true);

        /// <summary>Logs the three axes of a coordinate system under the header.</summary>
        void Log(string header, IMatrix44 lcs);

        /// <summary>Writes what was logged to "fileName.txt" in the folder.</summary>
        void SaveOutput(string dirPath, string fileName);
    }
}
