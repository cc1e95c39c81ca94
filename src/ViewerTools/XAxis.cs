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

        public void Update(float startTime, float timeSpan)
        {
            StartTime = startTime;
            TimeSpan = timeSpan;
        }

        /// <summary>
        /// Draws a tick at every tenth of the data view, from left to right, and its time with as
        /// many decimals as the step between ticks needs, where it does not run into the last time.
        /// </summary>
        public void Draw(Graphics graphics, int left, int right, int height)
        {
            // A step such as 0.001f lies a hair off its decimal value, which the 1e-6 absorbs.
            var decimals = (int)System.Math.Max(System.Math.Ceiling(-System.Math.Log10(TimeSpan / NumberOfTicks) - 1e-6), 0);
            var format = decimals == 0 ? "0" : "0." + new string('#', decimals);
            var free = float.MinValue;
            for (int tick = 0; tick <= NumberOfTicks; tick++)
            {
                var x = left + tick * (right - left - 1) / (float)NumberOfTicks;
                graphics.DrawLine(Pens.Black, x, 0, x, 4);
                var label = (StartTime + tick * (double)TimeSpan / NumberOfTicks).ToString(format);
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
