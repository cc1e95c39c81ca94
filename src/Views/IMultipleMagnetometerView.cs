using System.Collections.Generic;

namespace FileViewer.Views
{
    /// <summary>
    /// Defines the viewer of multiple magnetometer sensors
    /// </summary>
    public interface IMultipleMagnetometerView
    {
        /// <summary>
        /// One range for each magnetometer sensor.
        /// </summary>
        decimal[] ViewRange { get; set; }

        void UpdateYAxis();

        void UpdateDataInView(List<List<List<float>>> multipleMagnetometerData, int nullPoints);

        /// <summary>
        /// Rescales the points of sensor i to newRange.
        /// </summary>
        void ScalePointsToViewRange(int i, decimal newRange);
    }
}
