using System.Drawing;

namespace FileViewer.Views
{
    /// <summary>
    /// The audio of the window; the audio scale magnifies it.
    /// </summary>
    public class AudioViewer : Viewer, IAudioViewer
    {
        /// <summary>
        /// The full range of a 16-bit sample.
        /// </summary>
        public const float FullScale = 32768f;
        private float[] data = new float[0];
        private int numberOfNullPoints;

        public decimal ViewRange { get; set; } = 1;
        public decimal Volume { get; set; }

        public AudioViewer() : base("Audio") { }

        public void UpdateDataInView(float[] dataToPlot, int nullPoints)
        {
            data = dataToPlot;
            numberOfNullPoints = nullPoints;
            ScalePointsToViewRange();
        }

        /// <summary>
        /// Sets the axis to the full scale divided by ViewRange and redraws.
        /// </summary>
        public void ScalePointsToViewRange()
        {
            YAxis.UpdateYAxis(FullScale / (float)ViewRange, YAxisView.Width, YAxisView.Height, 0);
            RedrawAll();
        }

        protected override void DrawData(Graphics graphics, Rectangle area) =>
            DrawTrace(graphics, Pens.Black, data, data.Length - numberOfNullPoints, area.Width, value => YAxis.ToFraction(value) * (area.Height - 1));
    }
}
