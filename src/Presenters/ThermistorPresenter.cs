/*
 * Draws thermistor data in a scrollable plot whose vertical scale follows a range held by the
 * controller model. The constructor subscribes to the controller's range-change event, and each
 * change recomputes the Y axis and redraws the data. A resize first rebuilds the axes. The Y axis
 * is centred on the largest of the thermistor's first values and extends by the controller range
 * above and below it.
 */
using System;
using System.Linq;
using FileViewer.Models;
using FileViewer.Views;
using FileViewer.ViewerTools;

namespace FileViewer.Presenters
{
    class ThermistorPresenter : ScrollableParentPresenter
    {
        private IThermistorModel ThermistorModel { get; set; }
        private IThermistorViewer ThermistorViewer { get; set; }
        public override event ScrollMouseEventHandler ZoomEvent;
        private IControllerModel ControllerModel { get; set; }

        /// <summary>
        /// Limits of the current Y axis, recomputed by UpdateYAxis.
        /// </summary>
        private float minDisplayValue { get; set; }
        private float maxDisplayValue { get; set; }

        public ThermistorPresenter(IControllerModel controllerModel, ThermistorViewer thermistorViewer,
            IThermistorModel thermistorModel, IMainModel mainModel) : base(controllerModel, thermistorViewer, mainModel)
        {
            ThermistorModel = thermistorModel;
            ThermistorViewer = thermistorViewer;
            ControllerModel = controllerModel;
            ControllerModel.OnUpdateThermistorRange += ControllerModel_OnUpdateThermistorRange;
        }

        private void ControllerModel_OnUpdateThermistorRange(object sender, EventArgs e)
        {
            UpdateYAxis();
            UpdateDataInView();
        }
        protected override void Viewer_OnResize(object sender, EventArgs e)
        {
            // Each resize creates a fresh five-label axis with fixed starting values.
            // UpdateDataInView then rescales it from the data when data exists.
            int numberOfLabels = 5;
            int scaleExponent = 2;
            float background = 5f;

            ViewerClass.YAxis = new YAxisValues(numberOfLabels);

            UpdateXAxis();
            //This is necessary to convert the data to correct units
            ViewerClass.YAxis.UpdateYAxis(background, ViewerClass.YAxisView.Width, ViewerClass.YAxisView.Height - ViewerClass.XAxisView.Height, scaleExponent);
            UpdateDataInView();
            ViewerClass.Refresh();
        }

        internal override void UpdateYAxis()
        {
            //No data, so return
            if (ThermistorModel.ThermistorStruct.firstValues == null)
            {
                // Until data is loaded, the axis keeps the scale it already had.
                return;
            }
            // Ensure that the midpoint is always at the max value
            maxDisplayValue = ControllerModel.ThermistorRange + ThermistorModel.ThermistorStruct.firstValues.Max();
            // The axis spans twice the range: with range 3 and largest first value 20 it runs from
            // 17 to 23, placing 20 in the middle.
            minDisplayValue = maxDisplayValue - 2 * ControllerModel.ThermistorRange;
            int scaleExponent = 1;
            //This is necessary to convert the data to correct units
            ViewerClass.YAxis.UpdateYAxis(maxDisplayValue, ViewerClass.YAxisView.Width, ViewerClass.YAxisView.Height - ViewerClass.XAxisView.Height,
                scaleExponent, minDisplayValue);
        }
        internal void UpdateDataInView()
        {
            UpdateXAxis();
            UpdateYAxis();
            // The same range is passed to the viewer as the offset used when drawing the data.
            float offset = ControllerModel.ThermistorRange;
            ((ThermistorViewer)ViewerClass).UpdateDataInView(ThermistorModel, offset, ControllerModel.StartTime, ControllerModel.TimeSpan);
        }
    }
}
