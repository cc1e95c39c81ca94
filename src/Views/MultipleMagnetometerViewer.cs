/*
 * Draws magnetometer data in microtesla (uT) as one band per shown sensor, with that sensor's x, y
 * and z traces inside it. UpdateDataInView stores the nested sensor, axis and point lists with a
 * null-point count, and ScalePointsToViewRange changes one sensor's range; both then redraw
 * everything. DrawData and YAxisView_Paint read the same ViewRange, so each band and its label
 * stay in step.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FileViewer.Views
{
    /// <summary>
    /// The multiple magnetometer in uT: a band for each sensor shown, with its x, y and z traces.
    /// A sensor with a view range of 0 is not shown.
    /// </summary>
    public class MultipleMagnetometerViewer : Viewer, IMultipleMagnetometerView
    {
        /// <summary>
        /// Indexed by sensor, then axis, then point; UpdateDataInView swaps in the caller's list by
        /// reference.
        /// </summary>
        private List<List<List<float>>> data = new List<List<List<float>>>();
        /// <summary>
        /// Subtracted from the first trace's length to give the number of points drawn per sensor.
        /// </summary>
        private int numberOfNullPoints;

        public decimal[] ViewRange { get; set; } = { 400, 400, 400 };

        public MultipleMagnetometerViewer() : base("Multiple magnetometer") { }

        /// <summary>
        /// For ViewRange {400, 0, 250} this gives [0, 2], so sensor 3 takes band 1 of 2 and is
        /// labelled "Sensor 3".
        /// </summary>
        private List<int> SensorsShown => Enumerable.Range(0, ViewRange.Length).Where(sensor => ViewRange[sensor] > 0).ToList();

        public void UpdateYAxis() => YAxisView.Invalidate();

        public void UpdateDataInView(List<List<List<float>>> multipleMagnetometerData, int nullPoints)
        {
            data = multipleMagnetometerData;
            numberOfNullPoints = nullPoints;
            RedrawAll();
        }

        public void ScalePointsToViewRange(int i, decimal newRange)
        {
            ViewRange[i] = newRange;
            RedrawAll();
        }

        protected override void DrawData(Graphics graphics, Rectangle area)
        {
            var shown = SensorsShown;
            for (int sensor = 0; sensor < data.Count && sensor < ViewRange.Length; sensor++)
            {
                var traces = data[sensor].Select(axis => axis.ToArray()).ToList();
                // With a 1000-point first trace and 200 null points, 800 points are drawn; a
                // sensor with no traces gives 0.
                var count = traces.Count == 0 ? 0 : traces[0].Length - numberOfNullPoints;
                // Each trace of a sensor gets that sensor's range and band index, so x, y and z
                // share one band.
                DrawBands(graphics, area, traces, count, traces.Select(_ => (float)ViewRange[sensor]).ToList(), traces.Select(_ => shown.IndexOf(sensor)).ToList(), shown.Count);
            }
        }

        public override void YAxisView_Paint(object sender, PaintEventArgs e) =>
            DrawBandLabels(e.Graphics, SensorsShown.Select(sensor => "Sensor " + (sensor + 1)).ToList(), SensorsShown.Select(sensor => (float)ViewRange[sensor]).ToList());
    }
}
