using System.Collections.Generic;
using System.Linq;
using FileViewer.DataProcessors;

namespace FileViewer.Models
{
    /// <summary>
    /// The motion sensor data of the window: for each of accelerometer, gyroscope and magnetometer
    /// the x, y and z values, and the full-scale range of each.
    /// </summary>
    internal class MotionSensorModel : NotifyingModel, IMotionSensorModel
    {
        private const int NumberOfAxes = Constants.ConstantValues.MotionSensor.NumberOfAxes;
        private float accelerometerRange = 2000, gyroscopeRange = 2000, magnetometerRange = 2000;

        public List<float[]> AccelerometerData { get; set; } = new List<float[]>();
        public List<float[]> GyroscopeData { get; set; } = new List<float[]>();
        public List<float[]> MagnetometerData { get; set; } = new List<float[]>();
        public int NullAccelerometerPoints { get; set; }
        public int NullGyroscopePoints { get; set; }
        public int NullMagnetometerPoints { get; set; }
        public float AccelerometerRange { get => accelerometerRange; set => SetField(ref accelerometerRange, value, nameof(AccelerometerRange)); }
        public float GyroscopeRange { get => gyroscopeRange; set => SetField(ref gyroscopeRange, value, nameof(GyroscopeRange)); }
        public float MagnetometerRange { get => magnetometerRange; set => SetField(ref magnetometerRange, value, nameof(MagnetometerRange)); }

        /// <summary>
        /// Splits the interleaved x, y, z values of each sensor; null points count whole samples.
        /// </summary>
        public void SetData(MotionSensorRawData rawData)
        {
            AccelerometerData = SplitAxes(rawData.AccelerometerData);
            GyroscopeData = SplitAxes(rawData.GyroscopeData);
            MagnetometerData = SplitAxes(rawData.MagnetometerData);
            NullAccelerometerPoints = rawData.NullAccelerometerPoints / NumberOfAxes;
            NullGyroscopePoints = rawData.NullGyroscopePoints / NumberOfAxes;
            NullMagnetometerPoints = rawData.NullMagnetometerPoints / NumberOfAxes;
            OnPropertyChanged(nameof(AccelerometerData));
        }

        private static List<float[]> SplitAxes(short[] interleaved) =>
            Enumerable.Range(0, NumberOfAxes).Select(axis =>
                Enumerable.Range(0, interleaved.Length / NumberOfAxes).Select(i => (float)interleaved[i * NumberOfAxes + axis]).ToArray()).ToList();
    }
}
