using System.Collections.Generic;
using System.Linq;
using FileViewer.Constants;

namespace FileViewer.Models
{
    /// <summary>
    /// The multiple magnetometer data of the window in uT, indexed sensor, axis, sample.
    /// </summary>
    internal class MultipleMagnetometerModel : NotifyingModel, IMultipleMagnetometerModel
    {
        public List<List<List<float>>> MultipleMagnetometerData { get; set; } = new List<List<List<float>>>();
        public int NullPoints { get; set; }

        /// <summary>
        /// Takes the counts of the extractor, NewFileFormat.MultipleMagnetometer.Sensitivity uT each.
        /// </summary>
        public void SetData(List<List<List<int>>> multipleMagnetometerRawData, int nullPoints)
        {
            MultipleMagnetometerData = multipleMagnetometerRawData.Select(sensor => sensor.Select(axis =>
                axis.Select(count => count * NewFileFormat.MultipleMagnetometer.Sensitivity).ToList()).ToList()).ToList();
            NullPoints = nullPoints;
            OnPropertyChanged(nameof(MultipleMagnetometerData));
        }
    }
}
