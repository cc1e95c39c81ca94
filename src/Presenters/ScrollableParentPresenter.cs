using System;
using System.ComponentModel;
using FileViewer.Models;
using FileViewer.Views;

namespace FileViewer.Presenters
{
    /// <summary>
    /// The part every presenter of a viewer with a time axis shares: the time axis follows the
    /// controller, the grid lines follow the main model, and with zoom on a wheel turn halves or
    /// doubles the time span, while with custom zoom on a drag across the view becomes the window.
    /// </summary>
    abstract class ScrollableParentPresenter
    {
        protected IControllerModel Controller { get; }
        protected IMainModel MainModel { get; }
        internal IViewerClass ViewerClass { get; }
        private Viewer Viewer { get; }

        /// <summary>
        /// Raised after a wheel turn has changed the time span.
        /// </summary>
        public virtual event ScrollMouseEventHandler ZoomEvent;

        protected ScrollableParentPresenter(IControllerModel controllerModel, Viewer viewer, IMainModel mainModel)
        {
            Controller = controllerModel;
            MainModel = mainModel;
            ViewerClass = viewer;
            Viewer = viewer;
            Viewer.Gridlines = MainModel.Gridlines;
            Viewer.Resize += Viewer_OnResize;
            Viewer.ScrollZoom += Viewer_ScrollZoom;
            Viewer.ClickDrag += Viewer_ClickDrag;
            MainModel.PropertyChanged += MainModel_PropertyChanged;
        }

        protected abstract void Viewer_OnResize(object sender, EventArgs e);

        internal abstract void UpdateYAxis();

        protected void UpdateXAxis()
        {
            ViewerClass.XAxis.Update(Controller.StartTime, Controller.TimeSpan);
            ViewerClass.XAxisView.Invalidate();
        }

        /// <summary>
        /// A turn away from the user zooms in: the span is halved; a turn towards the user doubles it.
        /// </summary>
        internal void Viewer_ScrollZoom(object sender, ScrollMouseEventArgs e)
        {
            if (!MainModel.ZoomSelected || e.Delta == 0) return;
            Controller.UpdateTimeSpan(e.Delta > 0 ? Controller.TimeSpan / 2 : Controller.TimeSpan * 2);
            ZoomEvent?.Invoke(this, e);
        }

        /// <summary>
        /// The dragged part of the window becomes the window.
        /// </summary>
        internal void Viewer_ClickDrag(object sender, ClickDragMouseEventArgs e)
        {
            if (!MainModel.CustomZoomSelected) return;
            Controller.UpdateMultipleProperties(Controller.StartTime + e.StartFraction * Controller.TimeSpan,
                (e.EndFraction - e.StartFraction) * Controller.TimeSpan);
        }

        private void MainModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IMainModel.Gridlines)) ShowGridlines(Viewer, MainModel.Gridlines);
        }

        protected virtual void ShowGridlines(Viewer viewer, bool gridlines)
        {
            viewer.Gridlines = gridlines;
            viewer.RedrawAll();
        }

        /// <summary>
        /// Lets go of the models, which outlive the presenter.
        /// </summary>
        public virtual void Dispose()
        {
            MainModel.PropertyChanged -= MainModel_PropertyChanged;
        }
    }
}
