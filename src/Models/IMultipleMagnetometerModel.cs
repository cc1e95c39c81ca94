using System.Collections.Generic;
using System.ComponentModel;

namespace FileViewer.Models
{
    /// <summary>
    /// Defines the data of multiple magnetometer sensors
    /// </summary>
    interface IMultipleMagnetometerModel
    {
        event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Indexed as sensor, then axis, then sample.
        /// </summary>
        List<List<List<float>>> MultipleMagnetometerData { get; set; }

        /// <summary>
        /// Count of missing points shared by all sensors.
        /// </summary>
        int NullPoints { get; set; }

        /// <summary>
        /// Sets the raw magnetometer data and number of null points
        /// </summary>
        void SetData(List<List<List<int>>> multipleMagnetometerRawData, int nullPoints);
    }
}
