using System;
using System.Drawing;
using FileViewer.Models;

namespace FileViewer.Views
{
    /// <summary>
    /// The four thermistor traces, in degrees Celsius, against time in the window.
    /// </summary>
    public class ThermistorViewer : Viewer, IThermistorViewer
    {
        private static readonly Color[] SensorColors = { Color.Red, Color.Green, Color.Blue, Color.DarkOrange };
        private IThermistorModel model;
        private float timeSpanInMs = 1000;

        public ThermistorViewer() : base("Thermistor") { }

        void IThermistorViewer.UpdateDataInView(IThermistorModel thermistorModel, float offset, float startTime, float timeSpan) =>
            UpdateDataInView(thermistorModel, offset, startTime, timeSpan);

        internal void UpdateDataInView(IThermistorModel thermistorModel, float offset, float startTime, float timeSpan)
        {
            model = thermistorModel;
            timeSpanInMs = timeSpan * 1000;
            RedrawAll();
        }

        /// <summary>
        /// Draws the traces, or nothing when the window lies past the data: its null points, zeros
        /// of no sample, then fill it.
        /// </summary>
        protected override void DrawData(Graphics graphics, Rectangle area)
        {
            if (model?.DataToPlot == null || model.NumberOfNullPoints >= Math.Ceiling(timeSpanInMs / 1000 * model.ThermistorStruct.samplingFrequency)) return;
            for (int sensor = 0; sensor < model.DataToPlot.Count; sensor++)
                using (var pen = new Pen(SensorColors[sensor % SensorColors.Length]))
                    DrawTimedTrace(graphics, pen, area, model.ThermistorStruct.timestamps, model.DataToPlot[sensor], timeSpanInMs, YAxis);
        }
    }
}
