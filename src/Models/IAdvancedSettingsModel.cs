using System.ComponentModel;

namespace FileViewer.Models
{
    /// <summary>
    /// Interface that defines a model for the Advanced settings form
    /// </summary>
    interface IAdvancedSettingsModel
    {
        /// <summary>
        /// Filter buffer lengths in data points for each data type. The settings view calls them
        /// "num back" values.
        /// </summary>
        int ContinuousFilterBuffer { get; set; }
        int SpikeFilterBuffer { get; set; }
        int AudioFilterBuffer { get; set; }

        bool IsContinuousDataPresent { get; set; }
        bool IsAudioDataPresent { get; set; }

        event PropertyChangedEventHandler PropertyChanged;
    }
}
