/*
 * Wires the controller view and model both ways. Each view event sets one model value. Start time
 * and time span are parsed and passed through the model's update methods, and scale choices are
 * looked up in the view's option lists by the selected index. The model's start time, time span
 * and combined update notices write formatted text back to the view. ShowModelValues fills the
 * view from the model once, except for the three motion sensor scales, which go the other way,
 * from the view's selected indices into the model.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using FileViewer.Models;
using FileViewer.Views;

namespace FileViewer.Presenters
{
    /// <summary>
    /// Joins the controller view to the controller model: every edit goes through the model, and
    /// the model's notices bring the view back in step with the values that hold.
    /// </summary>
    class ControllerPresenter
    {
        private IControllerView View { get; }
        private IControllerModel Model { get; }

        public ControllerPresenter(IControllerView view, IControllerModel model)
        {
            View = view;
            Model = model;
            // The text is parsed in the current culture, so a decimal comma is read correctly
            // where the culture uses one.
            View.StartTimeChange += (sender, e) => Model.UpdateStartTime(Parse(View.StartTime));
            View.TimespanChange += (sender, e) => Model.UpdateTimeSpan(Parse(View.TimeSpan));
            View.VoltageRangeChange += (sender, e) => Model.VoltageRange = View.VoltageRangeOptions[View.VoltageRangeIndex];
            View.ThresholdChange += (sender, e) => Model.Threshold = (float)View.Threshold;
            View.AudioScaleChange += (sender, e) => Model.AudioScale = View.AudioScaleOptions[View.AudioScaleIndex];
            // Volume is read from the sending NumericUpDown itself and its decimal value is
            // truncated to an int; any other sender type would throw an InvalidCastException.
            View.VolumeChange += (sender, e) => Model.Volume = (int)((NumericUpDown)sender).Value;
            View.AccelerometerScaleChange += (sender, e) => Model.AccelerometerScale = View.MotionSensorOptions[View.AccelerometerScaleIndex];
            View.GyroscopeScaleChange += (sender, e) => Model.GyroscopeScale = View.MotionSensorOptions[View.GyroscopeScaleIndex];
            View.MagnetometerScaleChange += (sender, e) => Model.MagnetometerScale = View.MotionSensorOptions[View.MagnetometerScaleIndex];
            View.MultipleMagnetometerSensorChange += (sender, e) => Model.MultipleMagnetometerScale = e.MultipleMagnetometerScale;
            View.AltimeterRangeChange += (sender, e) => Model.UpdateAltimeterRange(e.Range);
            View.ThermistorRangeChange += (sender, e) => Model.UpdateThermistorRange(e.Range);
            Model.ManualUpdateStartTime += (sender, e) => View.StartTime = Format(Model.StartTime);
            Model.ManualUpdateTimespan += (sender, e) => View.TimeSpan = Format(Model.TimeSpan);
            Model.OnUpdateMultipleProperties += (sender, e) =>
            {
                View.StartTime = Format(Model.StartTime);
                View.TimeSpan = Format(Model.TimeSpan);
            };
        }

        /// <summary>
        /// A number, or NaN for text that is not one, which the model refuses.
        /// </summary>
        private static float Parse(string text) =>
            float.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out var value) ? value : float.NaN;

        /// <summary>
        /// Formats with up to three decimals and drops trailing zeros: 2 shows as "2", 1.50 as
        /// "1.5" and 0.1234 as "0.123".
        /// </summary>
        private static string Format(float value) => value.ToString("0.###", CultureInfo.CurrentCulture);

        /// <summary>
        /// Puts the model's values in the view's controls.
        /// </summary>
        public void ShowModelValues()
        {
            View.StartTime = Format(Model.StartTime);
            View.TimeSpan = Format(Model.TimeSpan);
            // A model value that is missing from the options gives IndexOf -1, which Math.Max
            // turns into the first option, index 0.
            View.VoltageRangeIndex = Math.Max(View.VoltageRangeOptions.IndexOf(Model.VoltageRange), 0);
            View.AudioScaleIndex = Math.Max(View.AudioScaleOptions.IndexOf(Model.AudioScale), 0);
            View.Threshold = (decimal)Model.Threshold;
            Model.AccelerometerScale = View.MotionSensorOptions[View.AccelerometerScaleIndex];
            Model.GyroscopeScale = View.MotionSensorOptions[View.GyroscopeScaleIndex];
            Model.MagnetometerScale = View.MotionSensorOptions[View.MagnetometerScaleIndex];
        }
    }
}
