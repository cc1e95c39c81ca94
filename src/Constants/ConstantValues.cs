/*
 * Shared constants for the viewer: a data file size of 16777216 bytes (2^24), timestamp
 * resolution, a default channel count, and, nested under MotionSensor, field offsets, sensor
 * kinds, axis count and two identifier values.
 */
namespace FileViewer.Constants
{
    public static class ConstantValues
    {
        public const int FileSize = 16777216; //Data file size

        // ReSharper disable once IdentifierTypo
        public const int TimeStampDivisionFactor = 16; //Time is stored with 16 divisions per second

        public const int DefaultNumberOfChannels = 8; //Default number of channels
        /// <summary>
        /// Offsets below are positions within a motion sensor record; the counts follow the
        /// partition starts in accelerometer, gyroscope, magnetometer order.
        /// </summary>
        public class MotionSensor
        {
            // Motion sensor

            public const int ConstIdOffset = 0;
            public const int AccelerometerPartitionStartOffset = 2;
            public const int GyroscopePartitionStartOffset = 3;
            public const int MagnetometerPartitionStartOffset = 4;
            public const int NumberOfAccelerometerPointsOffset = 6;
            public const int NumberOfGyroscopePointsOffset = 7;
            public const int NumberOfMagnetometerPointsOffset = 8;
            public const int TimestampOffset = 10;
            public enum MotionSensorDataTypes
            {
                Accelerometer, Gyroscope, Magnetometer
            }
            public const int NumberOfAxes = 3;
            public const short ConstId1 = 13579;
            public const short ConstId2 = 24680;

            /// <summary>
            /// Equals 86,400,000, the milliseconds in one day.
            /// </summary>
            public const int NumberOfMsInDay = 24 * 60 * 60 * 1000;

        }
    }
}
