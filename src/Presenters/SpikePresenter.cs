/*
 * Drives two spike viewers from one spike model: the temporal view of the window and the view of
 * spike shapes. The controller's threshold, in microvolts, is converted to volts for the model and
 * back again when the shapes are drawn. A scroll of either viewer's vertical bar resets the
 * model's channel selection. A change to the shared channel selection relists and recolours both
 * viewers. Model changes, voltage range changes and resizes of either viewer all lead to
 * UpdateDataInView.
 */
using System;
using System.ComponentModel;
using FileViewer.Models;
using FileViewer.Views;

namespace FileViewer.Presenters
{
    /// <summary>
    /// Shows the spike model in the spike temporal view and the spike shape view; both follow the
    /// channel selection and the temporal view's scroll bar. A new threshold is detected again.
    /// </summary>
    class SpikePresenter : ScrollableParentPresenter
    {
        /// <summary>
        /// Controller.Threshold is in microvolts and SpikeModel.ThresholdInV in volts, so a
        /// threshold of 50 becomes 5e-5 V.
        /// </summary>
        private const double VoltsPerMicrovolt = 1e-6;

        private SpikeModel Model { get; }
        private SpikeTemporalViewer TemporalViewer { get; }
        private ISpikeShapeView ShapeViewer { get; }
        private IChannelSelectionModel ChannelSelection { get; }

        public SpikePresenter(IControllerModel controllerModel, SpikeTemporalViewer temporalViewer, ISpikeShapeView shapeViewer,
            SpikeModel model, IChannelSelectionModel channelSelection, IMainModel mainModel) : base(controllerModel, temporalViewer, mainModel)
        {
            Model = model;
            TemporalViewer = temporalViewer;
            ShapeViewer = shapeViewer;
            ChannelSelection = channelSelection;
            // The starting threshold is set before the model's handlers are hooked, so this
            // assignment causes no redraw through this presenter.
            Model.ThresholdInV = Controller.Threshold * VoltsPerMicrovolt;
            Model.PropertyChanged += Model_PropertyChanged;
            // The model's channel selection update uses the same handler as its property changes,
            // so it also redraws both views.
            Model.OnUpdateChannelSelection += Model_PropertyChanged;
            Controller.PropertyChanged += Controller_PropertyChanged;
            TemporalViewer.VerticalScrollChanged += Viewer_VerticalScrollChanged;
            ShapeViewer.VerticalScrollChanged += Viewer_VerticalScrollChanged;
            // The base class hooks only the temporal viewer's Resize, so the shape view's resize
            // is routed to the same handler through this delegate.
            ShapeViewer.OnFormResize = Viewer_OnResize;
            ChannelSelection.PropertyChanged += ChannelSelection_PropertyChanged;
            // Both viewers start from the same colours, channel lists and channel count, each
            // initialized through its ChannelViewer type.
            foreach (var viewer in new IVerticalScrollable[] { TemporalViewer, ShapeViewer })
                ((ChannelViewer)viewer).InitializeChannelLists(channelSelection.ColorList, channelSelection.ListOfNeuralChannelsInData,
                    channelSelection.ListOfChannelsToDisplay, channelSelection.NumberOfChannelsToDisplayInView, null);
        }

        private void Model_PropertyChanged(object sender, EventArgs e) => UpdateDataInView();

        private void Controller_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A new threshold reaches the model in volts through UpdateThreshold, not by setting
            // ThresholdInV directly.
            if (e.PropertyName == nameof(IControllerModel.Threshold))
                Model.UpdateThreshold(Controller.Threshold * VoltsPerMicrovolt);
            else if (e.PropertyName == nameof(IControllerModel.VoltageRange))
                UpdateDataInView();
        }

        private void Viewer_VerticalScrollChanged(object sender, EventArgs e)
        {
            // Whichever viewer scrolled, its scroll bar value is handed to the model together with
            // the shared selection.
            var scrollable = (IVerticalScrollable)sender;
            Model.SetChannelSelection(ChannelSelection, scrollable.VScrollBar.Value);
        }

        private void ChannelSelection_PropertyChanged(object sender, EventArgs e)
        {
            // Both viewers get the same colours, channel list and count, so their channel rows
            // stay aligned.
            TemporalViewer.UpdateChannelSelection(ChannelSelection.ColorList, ChannelSelection.ListOfChannelsToDisplay, ChannelSelection.NumberOfChannelsToDisplayInView);
            ShapeViewer.UpdateChannelSelection(ChannelSelection.ColorList, ChannelSelection.ListOfChannelsToDisplay, ChannelSelection.NumberOfChannelsToDisplayInView);
        }

        protected override void Viewer_OnResize(object sender, EventArgs e) => UpdateDataInView();

        /// <summary>
        /// The spike shape view follows the grid lines as well.
        /// </summary>
        protected override void ShowGridlines(Viewer viewer, bool gridlines)
        {
            // The viewer passed in is the temporal viewer that the base knows; the shape view is
            // updated the same way right after it.
            base.ShowGridlines(viewer, gridlines);
            base.ShowGridlines((Viewer)ShapeViewer, gridlines);
        }

        /// <summary>
        /// There is no y axis to update here: the shape view gets its voltage range with each
        /// redraw.
        /// </summary>
        internal override void UpdateYAxis() { }

        internal void UpdateDataInView()
        {
            UpdateXAxis();
            TemporalViewer.UpdateDataInView(Model.NeuralSpikes);
            var shapes = (Viewer)ShapeViewer;
            // The shape axis runs from minus the pre-spike window to the end of the post-spike
            // window, in seconds. With 30 pre points and 60 post points at 30000 Hz, it starts at
            // -0.001 s and spans 0.003 s.
            shapes.XAxis.Update(-Model.PreSpikeInPoints / Model.Frequency, (Model.PreSpikeInPoints + Model.PostSpikeInPoints) / Model.Frequency);
            // The threshold is converted back to the controller's microvolt unit before it is
            // drawn.
            ShapeViewer.UpdateDataInView(Model.NeuralSpikes, Controller.VoltageRange, Model.ThresholdInV / VoltsPerMicrovolt);
        }

        public override void Dispose()
        {
            base.Dispose();
            // These two subscriptions are known only to this class, so they are removed here after
            // the base's.
            Controller.PropertyChanged -= Controller_PropertyChanged;
            ChannelSelection.PropertyChanged -= ChannelSelection_PropertyChanged;
        }
    }
}
