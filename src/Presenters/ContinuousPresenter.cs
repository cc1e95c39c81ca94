/*
 * Draws the continuous data model's channels in the continuous viewer and keeps the viewer in step
 * with the model, the controller and the channel selection. A model change, a resize or a
 * VoltageRange change redraws both axes and the data. A vertical scroll passes the channel
 * selection and the scroll bar's value to the model. A channel selection change passes the new
 * colours, the channels to display and the number that fit in view to the viewer.
 */
using System;
using System.ComponentModel;
using FileViewer.Models;
using FileViewer.ViewerTools;
using FileViewer.Views;

namespace FileViewer.Presenters
{
    /// <summary>
    /// Shows the continuous data model in the continuous viewer: the channels in view, each in a
    /// band of the voltage range.
    /// </summary>
    class ContinuousPresenter : ScrollableParentPresenter
    {
        private IContinuousDataModel Model { get; }
        private ContinuousViewer Viewer { get; }
        private IChannelSelectionModel ChannelSelection { get; }

        public ContinuousPresenter(IControllerModel controllerModel, ContinuousViewer viewer, IContinuousDataModel model,
            IChannelSelectionModel channelSelection, IMainModel mainModel) : base(controllerModel, viewer, mainModel)
        {
            Model = model;
            Viewer = viewer;
            ChannelSelection = channelSelection;
            Model.PropertyChanged += Model_PropertyChanged;
            Controller.PropertyChanged += Controller_PropertyChanged;
            Viewer.VerticalScrollChanged += Viewer_VerticalScrollChanged;
            ChannelSelection.PropertyChanged += ChannelSelection_PropertyChanged;
            // Before any data is drawn, the viewer gets the colours, the neural channels in the
            // data, the channels to display and how many fit in view; the last argument is passed
            // as null.
            Viewer.InitializeChannelLists(channelSelection.ColorList, channelSelection.ListOfNeuralChannelsInData,
                channelSelection.ListOfChannelsToDisplay, channelSelection.NumberOfChannelsToDisplayInView, null);
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e) => UpdateDataInView();

        private void Controller_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a voltage range change redraws from here; this handler ignores all other
            // controller properties.
            if (e.PropertyName == nameof(IControllerModel.VoltageRange)) UpdateDataInView();
        }

        private void Viewer_VerticalScrollChanged(object sender, EventArgs e) => Model.SetChannelSelection(ChannelSelection, Viewer.VScrollBar.Value);

        private void ChannelSelection_PropertyChanged(object sender, EventArgs e) =>
            Viewer.UpdateChannelSelection(ChannelSelection.ColorList, ChannelSelection.ListOfChannelsToDisplay, ChannelSelection.NumberOfChannelsToDisplayInView);

        protected override void Viewer_OnResize(object sender, EventArgs e) => UpdateDataInView();

        /// <summary>
        /// A band for each channel in view, from -VoltageRange to VoltageRange uV.
        /// </summary>
        internal override void UpdateYAxis()
        {
            var yAxis = new YAxisChannels();
            yAxis.UpdateYAxis(Controller.VoltageRange, Viewer.YAxisView.Width, Viewer.YAxisView.Height, 0);
            // The plot height is the y-axis view's height less the x-axis view's height, and each
            // channel gets 100 / NumberOfChannelsInView percent of it; with 4 channels in view,
            // each band is 25 percent.
            Viewer.SetYAxis(yAxis, Viewer.YAxisView.Height - Viewer.XAxisView.Height, 100f / Viewer.NumberOfChannelsInView, 0, Viewer.ListOfChannelsInView);
        }

        internal void UpdateDataInView()
        {
            // The redraw order is x axis, then channel bands, then the model's data with its null
            // point count.
            UpdateXAxis();
            UpdateYAxis();
            Viewer.UpdateDataInView(Model.DataToDisplay, Model.NumberOfNullPoints);
        }

        public override void Dispose()
        {
            base.Dispose();
            Controller.PropertyChanged -= Controller_PropertyChanged;
            ChannelSelection.PropertyChanged -= ChannelSelection_PropertyChanged;
        }
    }
}
