using System.Collections.Generic;
using System.Drawing;

namespace FileViewer.ViewerTools
{
    /// <summary>
    /// The time axis of a viewer: the window from StartTime, TimeSpan long, in seconds.
    /// </summary>
    public class XAxis
    {
        public const int NumberOfTicks = 10;

        public float StartTime { get; private set; }
        public float TimeSpan { get; private set; } = 1;

        /// <summary>
        /// Columns side by side that each span the whole window.
        /// </summary>
        public int Columns { get; set; } = 1;

        public void Update(float startTime, float timeSpan)
        {
            StartTime = startTime;
            TimeSpan = timeSpan;
        }

        /// <summary>
        /// A tick at every tenth of each column, from left to right, as fractions of the width, with
        /// its time in as many decimals as the step between ticks needs. A tick between two columns
        /// is labelled as the start of the one on its right.
        /// </summary>
        public IEnumerable<(string Label, float Fraction)> Labels
        {
            get
            {
                // A step such as 0.001f lies a hair off its decimal value, which the 1e-6 absorbs.
                var decimals = (int)System.Math.Max(System.Math.Ceiling(-System.Math.Log10(TimeSpan / NumberOfTicks) - 1e-6), 0);
                var format = decimals == 0 ? "0" : "0." + new string('#', decimals);
                for (int tick = 0; tick <= NumberOfTicks * Columns; tick++)
                {
                    var step = tick - NumberOfTicks * System.Math.Min(tick / NumberOfTicks, Columns - 1);
                    yield return ((StartTime + step * (double)TimeSpan / NumberOfTicks).ToString(format), tick / (float)(NumberOfTicks * Columns));
                }
            }
        }

        /// <summary>
        /// Draws the ticks across the data view, and each label where it does not run into the last.
        /// </summary>
        public void Draw(Graphics graphics, int left, int right, int height)
        {
            var free = float.MinValue;
            foreach (var (label, fraction) in Labels)
            {
                var x = left + fraction * (right - left - 1);
                graphics.DrawLine(Pens.Black, x, 0, x, 4);
                var size = graphics.MeasureString(label, SystemFonts.DefaultFont);
                var labelX = System.Math.Min(System.Math.Max(x - size.Width / 2, 0), right - size.Width);
                if (labelX < free) continue;
                graphics.DrawString(label, SystemFonts.DefaultFont, Brushes.Black, labelX, 5);
                free = labelX + size.Width + 4;
            }
            graphics.DrawString("s", SystemFonts.DefaultFont, Brushes.Black, 0, height - 14);
        }
    }
}
