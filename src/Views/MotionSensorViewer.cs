/*
 * Draws accelerometer, gyroscope and magnetometer data in three bands of the Viewer base, scaling
 * each sensor's traces by that sensor's own range. A scale update and new data both store state
 * and then call RedrawAll. DrawData draws one band per sensor, leaving out each sensor's trailing
 * null points, and the y-axis labels each band with its name and range.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FileViewer.Views
{
    /// <summary>
    /// The accelerometer, gyroscope and magnetometer, one band each, with their x, y and z traces.
    /// </summary>
    public class MotionSensorViewer : Viewer, IMotionSensorViewer
    {
        private static readonly string[] SensorNames = { "Acc", "Gyro", "Mag" };
        /// <summary>
        /// Ordered accelerometer, gyroscope, magnetometer; SetRange and DrawData index by these
        /// positions 0..2.
        /// </summary>
        private readonly float[] ranges = { 2000, 2000, 2000 };
        private readonly List<float[]>[] data = { new List<float[]>(), new List<float[]>(), new List<float[]>() };
        /// <summary>
        /// Number of trailing points of each sensor that are not drawn.
        /// </summary>
        private readonly int[] nullPoints = new int[3];

        public MotionSensorViewer() : base("Motion sensor") { }

        /// <summary>
        /// Range is max times scale, for example 2000 * 0.25 = 500, the same value the controller
        /// combo lists.
        /// </summary>
        public void UpdateAccelerometerScale(float maxAccelerometer, float accelerometerScale) => SetRange(0, maxAccelerometer * accelerometerScale);
        public void UpdateGyroscopeScale(float maxGyroscope, float gyroscopeScale) => SetRange(1, maxGyroscope * gyroscopeScale);
        public void UpdateMagnetometerScale(float maxMagnetometer, float magnetometerScale) => SetRange(2, maxMagnetometer * magnetometerScale);

        private void SetRange(int sensor, float range)
        {
            ranges[sensor] = range;
            RedrawAll();
        }

        /// <summary>
        /// Takes the x, y and z data of each sensor and the null points that end each.
        /// </summary>
        public void UpdateDataInView(List<float[]> accelerometer, List<float[]> gyroscope, List<float[]> magnetometer, int[] sensorNullPoints)
        {
            // The lists are kept as given, while the null points are copied; an array longer than
            // three throws, and a shorter one leaves the later entries unchanged.
            data[0] = accelerometer;
            data[1] = gyroscope;
            data[2] = magnetometer;
            sensorNullPoints.CopyTo(nullPoints, 0);
            RedrawAll();
        }

        protected override void DrawData(Graphics graphics, Rectangle area)
        {
            for (int sensor = 0; sensor < data.Length; sensor++)
            {
                var traces = data[sensor];
                // The first trace's length sets the count for the sensor: 1000 samples with 24
                // null points draws 976, and an empty list draws nothing.
                var count = traces.Count == 0 ? 0 : traces[0].Length - nullPoints[sensor];
                // Every trace of a sensor shares that sensor's range and band index, out of
                // data.Length (3) bands.
                DrawBands(graphics, area, traces, count, traces.Select(_ => ranges[sensor]).ToList(), traces.Select(_ => sensor).ToList(), data.Length);
            }
        }

        public override void YAxisView_Paint(object sender, PaintEventArgs e) => DrawBandLabels(e.Graphics, SensorNames, ranges);
    }
}
