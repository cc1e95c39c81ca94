/*
 * Keeps the motion sensor viewer in step with its model and the controller. A model property whose
 * name ends in "Range", or a controller property whose name ends in "Scale", redraws the three y
 * axes. Every other model change, and each resize, redraws the x axis and the data. The y axes are
 * drawn once in the constructor, so the viewer has scales before any data arrives.
 */
using System;
using System.ComponentModel;
using FileViewer.Models;
using FileViewer.Views;

namespace FileViewer.Presenters
{
    /// <summary>
    /// Shows the motion sensor model in the motion sensor viewer; each sensor's band spans its
    /// full-scale range times the scale chosen in the controller.
    /// </summary>
    class MotionSensorPresenter : ScrollableParentPresenter
    {
        private IMotionSensorModel Model { get; }
        private MotionSensorViewer Viewer { get; }

        public MotionSensorPresenter(IControllerModel controllerModel, MotionSensorViewer viewer, IMotionSensorModel model, IMainModel mainModel)
            : base(controllerModel, viewer, mainModel)
        {
            Model = model;
            Viewer = viewer;
            // The handlers read Model and Viewer, so they are subscribed only after both
            // properties are set.
            Model.PropertyChanged += Model_PropertyChanged;
            Controller.PropertyChanged += Controller_PropertyChanged;
            UpdateYAxis();
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Dispatch goes by name suffix, so any model property ending in "Range" only rescales
            // the axes and leaves the data as drawn.
            if (e.PropertyName.EndsWith("Range")) UpdateYAxis();
            else UpdateDataInView();
        }

        private void Controller_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.EndsWith("Scale")) UpdateYAxis();
        }

        protected override void Viewer_OnResize(object sender, EventArgs e) => UpdateDataInView();

        internal override void UpdateYAxis()
        {
            // Each sensor's axis gets the model's full-scale range together with the controller's
            // scale for that sensor.
            Viewer.UpdateAccelerometerScale(Model.AccelerometerRange, Controller.AccelerometerScale);
            Viewer.UpdateGyroscopeScale(Model.GyroscopeRange, Controller.GyroscopeScale);
            Viewer.UpdateMagnetometerScale(Model.MagnetometerRange, Controller.MagnetometerScale);
        }

        internal void UpdateDataInView()
        {
            UpdateXAxis();
            // The three null-point counts follow the order of the data arguments: accelerometer,
            // gyroscope, magnetometer.
            Viewer.UpdateDataInView(Model.AccelerometerData, Model.GyroscopeData, Model.MagnetometerData,
                new[] { Model.NullAccelerometerPoints, Model.NullGyroscopePoints, Model.NullMagnetometerPoints });
        }

        public override void Dispose()
        {
            // The base removes the main model subscription first, then the controller subscription
            // is removed here.
            base.Dispose();
            Controller.PropertyChanged -= Controller_PropertyChanged;
        }
    }
}
