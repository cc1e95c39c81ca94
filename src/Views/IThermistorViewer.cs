using FileViewer.Models;

namespace FileViewer.Views
{
    /// <summary>
    /// Defines the thermistor viewer
    /// </summary>
    interface IThermistorViewer
    {
        /// <summary>
        /// Draws the thermistor data of the model, in degrees, for the window.
        /// </summary>
        void UpdateDataInView(IThermistorModel thermistorModel, float offset, float startTime, float timeSpan);
    }
}
