/*
 * Builds a text trace of one anchor's calculation in memory and appends it to a .txt file on save.
 * Each instance opens its buffer with a star line, the anchor id, the segment index and the
 * current time. The Log overloads add "header:<tab>value" lines, and SaveOutput closes with a star
 * line and a blank line before it writes. A static timestamp is shared by all instances, so saves
 * are throttled across every logger, not just per instance.
 */
namespace PrideZa.ConnectionCheck.GeometricCalculations.CalculationLogger
{
    using CI.Geometry3D;
    using MathNet.Numerics;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    public class AnchorageCalcLogger : IAnchorageCalcLogger
    {
        public int AnchorId { get; set; }

        public int SegIndex { get; set; }

        /// <summary>
        /// Each instance has its own buffer, which is cleared only after SaveOutput actually writes
        /// it.
        /// </summary>
        private StringBuilder sb = new StringBuilder();

        /// <summary>
        /// Ticks of the last write by any instance; the starting zero lets the first save through.
        /// </summary>
        public static long LastOutputTimeStamp = 0;

        public AnchorageCalcLogger()
        {
            AnchorId = 1;
            SegIndex = 0;

            this.SetHeader();
        }

        public AnchorageCalcLogger(int anchorId, int segIndex)
        {
            AnchorId = anchorId;
            SegIndex = segIndex;

            this.SetHeader();
        }

        private void SetHeader()
        {
            this.Log(new string('*', 40));
            this.Log("Anchor UniqueId", AnchorId);
            this.Log("Crt Segment Index", SegIndex);
            this.Log("Calc timestamp", DateTime.Now.ToString());
        }

        public void Log(string message)
        {
            sb.AppendLine(message);
        }

        /// <summary>
        /// Writes the line only when condition is true, so callers can log conditionally without
        /// their own if.
        /// </summary>
        public void Log(string header, double body, bool condition = true)
        {
            if (condition)
            {
                sb.AppendLine($"{header}:\t{body}");
            }
        }

        public void Log(string header, string body)
        {
            sb.AppendLine($"{header}:\t{body}");
        }

        /// <summary>
        /// Joins the values with commas and no spaces, e.g. {1, 2} gives "header:&lt;tab&gt;1,2".
        /// </summary>
        public void Log(string header, IEnumerable<double> list, bool condition = true)
        {
            if (condition)
            {
                sb.AppendLine($"{header}:\t{string.Join(",", list.ToArray())}");
            }
        }

        /// <summary>
        /// Writes the header, then three rows for AxisX, AxisY and AxisZ, each with tab-separated,
        /// rounded direction components.
        /// </summary>
        public void Log(string header, IMatrix44 lcs)
        {
            sb.AppendLine(header);
            sb.AppendLine(FormatAxisString(lcs.AxisX));
            sb.AppendLine(FormatAxisString(lcs.AxisY));
            sb.AppendLine(FormatAxisString(lcs.AxisZ));
        }

        /// <summary>
        /// The closing star line and blank line are added even when the write is skipped, so they
        /// stay in the buffer and show up in the next block that is written.
        /// </summary>
        public void SaveOutput(string dirPath, string fileName)
        {
            this.Log(new string('*', 40));
            this.Log("");

            string someFile = Path.Combine(dirPath, fileName + ".txt");
            // Ticks are 100 ns, so 30_000_000 is 3 seconds. A save within 3 s of the last write by
            // any logger is dropped. The buffer is cleared after each write, so a later save writes
            // only what was logged since.
            if ((DateTime.Now.Ticks - LastOutputTimeStamp) > 30_000_000)
            {
                File.AppendAllText(someFile, sb.ToString());
                sb.Clear();
                LastOutputTimeStamp = DateTime.Now.Ticks;
            }
        }

        /// <summary>
        /// Rounds each direction component with MathNet Precision.Round using the given precision,
        /// which defaults to 2.
        /// </summary>
        private string FormatAxisString(Vector3D vec, int precision = 2)
        {
            return $"{MathNet.Numerics.Precision.Round(vec.DirectionX, precision)}\t{MathNet.Numerics.Precision.Round(vec.DirectionY, precision)}\t{MathNet.Numerics.Precision.Round(vec.DirectionZ, precision)}";
        }
    }
}
