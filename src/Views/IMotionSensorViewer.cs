/*
 * Motion sensor viewer contract taking, for each sensor, a maximum value and a scale to update its
 * display.
 */
namespace FileViewer.Views
{
    /// <summary>
    /// Defines the motion sensor viewer
    /// </summary>
    interface IMotionSensorViewer
    {
        void UpdateAccelerometerScale(float maxAccelerometer, float accelerometerScale);
        void UpdateGyroscopeScale(float maxGyroscope, float gyroscopeScale);
        void UpdateMagnetometerScale(float maxMagnetometer, float magnetometerScale);
    }
}
