/*
 * Runs the left-docked controller panel, which turns edits to the time window, neural voltage
 * range and threshold, audio scale and volume, motion-sensor scales and the magnetometer,
 * altimeter and thermistor ranges into events, and exposes the current choices as properties. The
 * constructor fills the combo boxes from the option lists, sets the defaults and disables every
 * group before it wires any control event, so the defaults raise none of the view's events.
 * EnableUserControls later enables the groups for the data types present. Magnetometer checkbox
 * and scale edits both go through RaiseMultipleMagnetometerSensorChange.
 * InitializeMotionSensorRange rebuilds the motion-sensor combo text whenever the sensor maxima
 * change.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace FileViewer.Views
{
    /// <summary>
    /// The controller panel, docked on the left: the time window, and the scales and ranges of each
    /// data type, enabled for the data types of the recording.
    /// </summary>
    public partial class ControllerView : DockContent, IControllerView
    {
        /// <summary>
        /// Fractions of a sensor's maximum: item i of the accelerometer, gyroscope or magnetometer
        /// combo shows max * MotionSensorScales[i], so a maximum of 2000 lists 2000, 1000, 500 and
        /// 200.
        /// </summary>
        private static readonly float[] MotionSensorScales = { 1f, 0.5f, 0.25f, 0.1f };

        public event EventHandler StartTimeChange;
        public event EventHandler TimespanChange;
        public event EventHandler VoltageRangeChange;
        public event EventHandler ThresholdChange;
        public event EventHandler AudioScaleChange;
        public event EventHandler VolumeChange;
        public event EventHandler AccelerometerScaleChange;
        public event EventHandler GyroscopeScaleChange;
        public event EventHandler MagnetometerScaleChange;
        public event MultipleMagnetometerEventHandler MultipleMagnetometerSensorChange;
        public event AltimeterRangeEventHandler AltimeterRangeChange;
        public event ThermistorRangeEventHandler ThermistorRangeChange;

        /// <summary>
        /// The combos are filled in list order, so the index read from AudioScaleIndex or
        /// VoltageRangeIndex is the position in these lists; for example, voltage index 3 means
        /// 500.
        /// </summary>
        public ReadOnlyCollection<decimal> AudioScaleOptions { get; } = Array.AsReadOnly(new[] { 0.5m, 1m, 2m, 4m, 8m, 16m });
        public ReadOnlyCollection<int> VoltageRangeOptions { get; } = Array.AsReadOnly(new[] { 50, 100, 200, 500, 1000, 2000, 5000 });
        public ReadOnlyCollection<float> MotionSensorOptions { get; } = Array.AsReadOnly(MotionSensorScales);
        public ReadOnlyCollection<float> MultipleMagnetometerOptions { get; } = Array.AsReadOnly(new[] { 100f, 200f, 400f, 800f, 1200f });

        public DockState DefaultDockState { get; set; } = DockState.DockLeft;

        /// <summary>
        /// StartTime and TimeSpan pass the textbox text through unparsed.
        /// </summary>
        public string StartTime { get => txtStartTime.Text; set => txtStartTime.Text = value; }
        public string TimeSpan { get => txtTimeSpan.Text; set => txtTimeSpan.Text = value; }
        public int VoltageRangeIndex { get => cmbVoltageRange.SelectedIndex; set => cmbVoltageRange.SelectedIndex = value; }
        public int AudioScaleIndex { get => cmbAudioScale.SelectedIndex; set => cmbAudioScale.SelectedIndex = value; }
        public int AccelerometerScaleIndex { get => cmbAccelerometerScale.SelectedIndex; set => cmbAccelerometerScale.SelectedIndex = value; }
        public int GyroscopeScaleIndex { get => cmbGyroscopeScale.SelectedIndex; set => cmbGyroscopeScale.SelectedIndex = value; }
        public int MagnetometerScaleIndex { get => cmbMagnetometerScale.SelectedIndex; set => cmbMagnetometerScale.SelectedIndex = value; }
        /// <summary>
        /// The value is clamped to the control's Minimum..Maximum because NumericUpDown.Value
        /// throws ArgumentOutOfRangeException outside them.
        /// </summary>
        public decimal Threshold { get => numThreshold.Value; set => numThreshold.Value = Math.Min(Math.Max(value, numThreshold.Minimum), numThreshold.Maximum); }

        public int[] MultipleMagnetometerSelectedIndices
        {
            get => chkSensors.CheckedIndices.Cast<int>().ToArray();
            set
            {
                // Listed indices are checked and all others unchecked; indices outside 0..Count-1
                // are ignored and a null array throws. Once events are wired, each state change
                // raises ItemCheck and so queues a sensor change.
                for (int sensor = 0; sensor < chkSensors.Items.Count; sensor++)
                    chkSensors.SetItemChecked(sensor, value.Contains(sensor));
            }
        }

        public ControllerView(DockPanel dockPanel)
        {
            InitializeComponent();
            cmbVoltageRange.Items.AddRange(VoltageRangeOptions.Select(option => (object)option).ToArray());
            cmbAudioScale.Items.AddRange(AudioScaleOptions.Select(option => (object)("x" + option)).ToArray());
            cmbSensorScale.Items.AddRange(MultipleMagnetometerOptions.Select(option => (object)option).ToArray());
            chkSensors.Items.AddRange(new object[] { "Sensor 1", "Sensor 2", "Sensor 3" });
            // All three motion combos start with a maximum of 2000, which matches
            // MotionSensorViewer's starting ranges.
            InitializeMotionSensorRange(2000, 2000, 2000);
            // The chained assignment selects the first voltage range (50) and the first audio
            // scale (x0.5).
            cmbVoltageRange.SelectedIndex = cmbAudioScale.SelectedIndex = 0;
            // IndexOf(400f) is 2, so the magnetometer scale starts at 400.
            cmbSensorScale.SelectedIndex = MultipleMagnetometerOptions.IndexOf(400f);
            MultipleMagnetometerSelectedIndices = new[] { 0, 1, 2 };
            numAltimeterRange.Value = 5;
            numThermistorRange.Value = 2;
            // None disables every group, the time group included, until data types are known.
            EnableUserControls(DataTypes.None);

            // The start time and time span fire both on leaving the box and on Enter, so pressing
            // Enter and then leaving raises the event twice.
            txtStartTime.Leave += (sender, e) => StartTimeChange?.Invoke(sender, e);
            txtStartTime.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) StartTimeChange?.Invoke(sender, e); };
            txtTimeSpan.Leave += (sender, e) => TimespanChange?.Invoke(sender, e);
            txtTimeSpan.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) TimespanChange?.Invoke(sender, e); };
            cmbVoltageRange.SelectedIndexChanged += (sender, e) => VoltageRangeChange?.Invoke(sender, e);
            numThreshold.ValueChanged += (sender, e) => ThresholdChange?.Invoke(sender, e);
            cmbAudioScale.SelectedIndexChanged += (sender, e) => AudioScaleChange?.Invoke(sender, e);
            numVolume.ValueChanged += (sender, e) => VolumeChange?.Invoke(sender, e);
            cmbAccelerometerScale.SelectedIndexChanged += (sender, e) => AccelerometerScaleChange?.Invoke(sender, e);
            cmbGyroscopeScale.SelectedIndexChanged += (sender, e) => GyroscopeScaleChange?.Invoke(sender, e);
            cmbMagnetometerScale.SelectedIndexChanged += (sender, e) => MagnetometerScaleChange?.Invoke(sender, e);
            // ItemCheck fires before the item's checked state changes, so the read is deferred.
            chkSensors.ItemCheck += (sender, e) => BeginInvokeWhenShown(RaiseMultipleMagnetometerSensorChange);
            cmbSensorScale.SelectedIndexChanged += (sender, e) => RaiseMultipleMagnetometerSensorChange();
            // The altimeter and thermistor values are truncated to int before they are sent.
            numAltimeterRange.ValueChanged += (sender, e) => AltimeterRangeChange?.Invoke(sender, new AltimeterRangeEventArgs((int)numAltimeterRange.Value));
            numThermistorRange.ValueChanged += (sender, e) => ThermistorRangeChange?.Invoke(sender, new ThermistorRangeEventArgs((int)numThermistorRange.Value));
        }

        /// <summary>
        /// ItemCheck comes before the check changes, so the new choice is read once it has.
        /// </summary>
        private void BeginInvokeWhenShown(Action action)
        {
            // BeginInvoke posts the action to the message queue, so it runs after ItemCheck
            // returns and reads the new check state. Without a handle BeginInvoke would throw, so
            // the action runs at once and reads the state from before the change.
            if (IsHandleCreated) BeginInvoke(action);
            else action();
        }

        /// <summary>
        /// Each chosen sensor gets the chosen range; the others get 0, which hides them.
        /// </summary>
        private void RaiseMultipleMagnetometerSensorChange()
        {
            var selected = MultipleMagnetometerSelectedIndices;
            // Math.Max falls back to the first option (100) when no scale is selected (index -1).
            // For example, sensors 0 and 2 checked at 400 give {400, 0, 400}.
            var range = (decimal)MultipleMagnetometerOptions[Math.Max(cmbSensorScale.SelectedIndex, 0)];
            MultipleMagnetometerSensorChange?.Invoke(this, new MultipleMagnetometerScaleEventArgs(
                Enumerable.Range(0, chkSensors.Items.Count).Select(sensor => selected.Contains(sensor) ? range : 0m).ToArray()));
        }

        public void EnableUserControls(DataTypes dataTypesPresent)
        {
            // The time group is enabled for any data type; each other group follows its own flag.
            groupTime.Enabled = dataTypesPresent != DataTypes.None;
            groupNeural.Enabled = dataTypesPresent.HasFlag(DataTypes.Neural);
            EnableAudioControl(dataTypesPresent.HasFlag(DataTypes.Audio));
            EnableMotionSensorControl(dataTypesPresent.HasFlag(DataTypes.MotionSensor));
            groupMultipleMagnetometer.Enabled = dataTypesPresent.HasFlag(DataTypes.Multiple_Magnetometer);
            groupAltimeter.Enabled = dataTypesPresent.HasFlag(DataTypes.Altimeter);
            groupThermistor.Enabled = dataTypesPresent.HasFlag(DataTypes.Thermistor);
        }

        public void UpdateThresholdUIStatus(bool status) => numThreshold.Enabled = status;

        public void UpdateVoltageUIStatus(bool status) => cmbVoltageRange.Enabled = status;

        public void EnableAudioControl(bool status) => groupAudio.Enabled = status;

        public void EnableMotionSensorControl(bool status) => groupMotionSensor.Enabled = status;

        /// <summary>
        /// Lists each scale choice as the range it gives, keeping the choices made.
        /// </summary>
        public void InitializeMotionSensorRange(float accelerometerMax, float gyroscopeMax, float magnetometerMax)
        {
            var ranges = new[] { (cmbAccelerometerScale, accelerometerMax), (cmbGyroscopeScale, gyroscopeMax), (cmbMagnetometerScale, magnetometerMax) };
            foreach (var (combo, max) in ranges)
            {
                // Clearing the items loses the selection, so the index is saved first and restored
                // after the rebuild; -1 becomes 0.
                var index = Math.Max(combo.SelectedIndex, 0);
                combo.Items.Clear();
                // "0.##" shows at most two decimals, so a maximum of 16 gives 16, 8, 4 and 1.6.
                combo.Items.AddRange(MotionSensorOptions.Select(option => (object)(max * option).ToString("0.##")).ToArray());
                combo.SelectedIndex = index;
            }
        }
    }
}
