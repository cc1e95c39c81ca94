using System;
using FileViewer.Models;
using FileViewer.ViewerTools;
using FileViewer.Views;

namespace FileViewer.Presenters
{
    /// <summary>
    /// Shows the altimeter model in meters, the axis centred on the mean altitude and spanning the
    /// altimeter range that the controller shows on each side.
    /// </summary>
    class AltimeterPresenter : ScrollableParentPresenter
    {
        private AltimeterModel Model { get; }
        private AltimeterViewer Viewer { get; }

        public AltimeterPresenter(IControllerModel controllerModel, AltimeterViewer viewer, AltimeterModel model, IMainModel mainModel)
            : base(controllerModel, viewer, mainModel)
        {
            Model = model;
            Viewer = viewer;
            Controller.OnUpdateAltimeterRange += Controller_OnUpdateAltimeterRange;
        }

        private void Controller_OnUpdateAltimeterRange(object sender, EventArgs e) => UpdateDataInView();

        protected override void Viewer_OnResize(object sender, EventArgs e) => UpdateDataInView();

        internal override void UpdateYAxis()
        {
            Viewer.YAxis.UpdateYAxis(Model.AverageAltimeterValue + Controller.AltimeterRange, Viewer.YAxisView.Width, Viewer.YAxisView.Height, 1,
                Model.AverageAltimeterValue - Controller.AltimeterRange);
        }

        /// <summary>
        /// Converts the model's counts and draws them.
        /// </summary>
        internal void UpdateDataInView()
        {
            if (Model.AltimeterDataStruct.altimeterData == null) return;
            Model.ConvertRawToMeters();
            UpdateXAxis();
            UpdateYAxis();
            Viewer.UpdateDataInView(Model.AltimeterDataStruct.timestamps, Model.AltimeterDataMeters, Controller.TimeSpan);
        }

        public override void Dispose()
        {
            base.Dispose();
            Controller.OnUpdateAltimeterRange -= Controller_OnUpdateAltimeterRange;
        }
    }
}
