/*
 * Holds three tool-strip flags, all starting false; each setter goes through SetField, so
 * PropertyChanged is raised only when the flag actually changes.
 */
namespace FileViewer.Models
{
    /// <summary>
    /// The toggles of the main window's tool strip.
    /// </summary>
    public class MainModel : NotifyingModel, IMainModel
    {
        private bool gridlines, zoomSelected, customZoomSelected;

        public bool Gridlines { get => gridlines; set => SetField(ref gridlines, value, nameof(Gridlines)); }
        public bool ZoomSelected { get => zoomSelected; set => SetField(ref zoomSelected, value, nameof(ZoomSelected)); }
        public bool CustomZoomSelected { get => customZoomSelected; set => SetField(ref customZoomSelected, value, nameof(CustomZoomSelected)); }
    }
}
