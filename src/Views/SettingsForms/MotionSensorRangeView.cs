using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace FileViewer.Views.SettingsForms
{
    /// <summary>
    /// The full-scale ranges of the accelerometer, gyroscope and magnetometer. Apply refuses, with a
    /// message, a field that is empty or not a positive number.
    /// </summary>
    public partial class MotionSensorRangeView : Form
    {
        /// <summary>
        /// Raised by Apply with the accelerometer, gyroscope and magnetometer ranges.
        /// </summary>
        public event EventHandler<float[]> ApplyRanges;

        public MotionSensorRangeView(float accelerometerRange, float gyroscopeRange, float magnetometerRange)
        {
            InitializeComponent();
            txtAccelerometerRange.Text = accelerometerRange.ToString(CultureInfo.CurrentCulture);
            txtGyroscopeRange.Text = gyroscopeRange.ToString(CultureInfo.CurrentCulture);
            txtMagnetometerRange.Text = magnetometerRange.ToString(CultureInfo.CurrentCulture);
            btnApply.Click += BtnApply_Click;
            btnClose.Click += (sender, e) => Close();
        }

        private void BtnApply_Click(object sender, EventArgs e)
        {
            var texts = new[] { txtAccelerometerRange.Text, txtGyroscopeRange.Text, txtMagnetometerRange.Text };
            var ranges = texts.Select(text => float.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out var range) && range > 0 ? range : float.NaN).ToArray();
            if (ranges.Any(float.IsNaN))
            {
                MessageBox.Show("Each range must be a number above 0.", "Motion sensor ranges", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ApplyRanges?.Invoke(this, ranges);
        }
    }
}
