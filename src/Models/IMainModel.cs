using System.ComponentModel;

namespace FileViewer.Models
{
    /// <summary>
    /// A model for the MainForm.
    /// </summary>
    public interface IMainModel : INotifyPropertyChanged
    {

        /// <summary>
        /// Toggle states of the main form, raised through PropertyChanged.
        /// </summary>
        bool Gridlines { get; set; }
        bool ZoomSelected { get; set; }

        bool CustomZoomSelected { get; set; }
    }
}
