/*
 * Motion sensor model contract holding accelerometer, gyroscope and magnetometer data as lists of
 * float arrays, each paired with a null-point count and a range, and raising PropertyChanged for
 * listeners.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace FileViewer.Models
{
    /// <summary>
    /// Defines the motion sensor data and its ranges
    /// </summary>
    interface IMotionSensorModel
    {
        event PropertyChangedEventHandler PropertyChanged;

        List<float[]> AccelerometerData { get; set; }
        List<float[]> GyroscopeData { get; set; }
        List<float[]> MagnetometerData { get; set; }

        int NullAccelerometerPoints { get; set; }
        int NullGyroscopePoints { get; set; }
        int NullMagnetometerPoints { get; set; }

        float AccelerometerRange { get; set; }
        float GyroscopeRange { get; set; }
        float MagnetometerRange { get; set; }
    }
}
