/*
 * Draws the audio model's data and null point count in the audio viewer, and draws it again
 * whenever the model changes or the viewer is resized. A controller AudioScale change rescales the
 * points already drawn without fetching the data again. A Volume change is passed to the viewer.
 * Other controller properties are ignored.
 */
using System;
using System.ComponentModel;
using FileViewer.Models;
using FileViewer.Views;

namespace FileViewer.Presenters
{
    /// <summary>
    /// Shows the audio model in the audio viewer, magnified by the controller's audio scale.
    /// </summary>
    class AudioPresenter : ScrollableParentPresenter
    {
        private IAudioModel Model { get; }
        private AudioViewer Viewer { get; }

        public AudioPresenter(IControllerModel controllerModel, AudioViewer viewer, AudioModel model, IMainModel mainModel)
            : base(controllerModel, viewer, mainModel)
        {
            Model = model;
            Viewer = viewer;
            // The viewer takes the controller's scale here, so the first drawing matches it before
            // any change notice arrives.
            Viewer.ViewRange = Controller.AudioScale;
            model.PropertyChanged += Model_PropertyChanged;
            Controller.PropertyChanged += Controller_PropertyChanged;
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e) => UpdateDataInView();

        private void Controller_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IControllerModel.AudioScale))
            {
                Viewer.ViewRange = Controller.AudioScale;
                Viewer.ScalePointsToViewRange();
            }
            else if (e.PropertyName == nameof(IControllerModel.Volume))
                Viewer.Volume = Controller.Volume;
        }

        protected override void Viewer_OnResize(object sender, EventArgs e) => UpdateDataInView();

        /// <summary>
        /// For this viewer the y axis is just the view range, so updating it means rescaling the
        /// points already drawn.
        /// </summary>
        internal override void UpdateYAxis() => Viewer.ScalePointsToViewRange();

        /// <summary>
        /// This runs on every model change, so the x axis is updated before the new data is drawn.
        /// </summary>
        internal void UpdateDataInView()
        {
            UpdateXAxis();
            Viewer.UpdateDataInView(Model.DataToPlot, Model.NumberOfNullPoints);
        }

        public override void Dispose()
        {
            base.Dispose();
            Controller.PropertyChanged -= Controller_PropertyChanged;
        }
    }
}
