/*
 * Keeps the multiple magnetometer viewer in step. Every model change and every resize redraws the
 * x axis and the data. Only a change to the controller's MultipleMagnetometerScale array rescales
 * the y axis. The y axis is drawn once in the constructor, so scales exist before data.
 */
using System;
using System.ComponentModel;
using FileViewer.Models;
using FileViewer.Views;

namespace FileViewer.Presenters
{
    /// <summary>
    /// Shows the multiple magnetometer model in its viewer, each sensor at the range the controller
    /// chose for it.
    /// </summary>
    class MultipleMagnetometerPresenter : ScrollableParentPresenter
    {
        private IMultipleMagnetometerModel Model { get; }
        private MultipleMagnetometerViewer Viewer { get; }

        public MultipleMagnetometerPresenter(IControllerModel controllerModel, MultipleMagnetometerViewer viewer, IMultipleMagnetometerModel model, IMainModel mainModel)
            : base(controllerModel, viewer, mainModel)
        {
            Model = model;
            Viewer = viewer;
            Model.PropertyChanged += Model_PropertyChanged;
            Controller.PropertyChanged += Controller_PropertyChanged;
            UpdateYAxis();
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e) => UpdateDataInView();

        private void Controller_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property name must match exactly, so other controller changes leave the y axis
            // as it is.
            if (e.PropertyName == nameof(IControllerModel.MultipleMagnetometerScale)) UpdateYAxis();
        }

        protected override void Viewer_OnResize(object sender, EventArgs e) => UpdateDataInView();

        internal override void UpdateYAxis()
        {
            // Until the controller holds a scale array there is nothing to apply, and the y axis
            // keeps its current scales.
            if (Controller.MultipleMagnetometerScale == null) return;
            // There is one scale per sensor, by index: sensor 0 takes entry 0. The axis itself is
            // redrawn once, after every sensor has been rescaled.
            for (int sensor = 0; sensor < Controller.MultipleMagnetometerScale.Length; sensor++)
                Viewer.ScalePointsToViewRange(sensor, Controller.MultipleMagnetometerScale[sensor]);
            Viewer.UpdateYAxis();
        }

        internal void UpdateDataInView()
        {
            UpdateXAxis();
            // The model's null-point count goes to the viewer along with the data.
            Viewer.UpdateDataInView(Model.MultipleMagnetometerData, Model.NullPoints);
        }

        public override void Dispose()
        {
            base.Dispose();
            Controller.PropertyChanged -= Controller_PropertyChanged;
        }
    }
}
