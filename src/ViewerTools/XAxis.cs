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
        /// Draws a tick and its time at every tenth of the width.
        /// </summary>
        public void Draw(Graphics graphics, int width, int height, int leftMargin)
        {
            var plotWidth = width - leftMargin;
            for (int tick = 0; tick <= NumberOfTicks; tick++)
            {
                var x = leftMargin + tick * (plotWidth - 1) / (float)NumberOfTicks;
                graphics.DrawLine(Pens.Black, x, 0, x, 4);
                var label = (StartTime + tick * TimeSpan / NumberOfTicks).ToString("0.###");
                var size = graphics.MeasureString(label, SystemFonts.DefaultFont);
                graphics.DrawString(label, SystemFonts.DefaultFont, Brushes.Black, System.Math.Min(System.Math.Max(x - size.Width / 2, 0), width - size.Width), 5);
            }
            graphics.DrawString("s", SystemFonts.DefaultFont, Brushes.Black, 0, height - 14);
        }
    }
}
