using System;

namespace FileViewer.Views
{
    /// <summary>
    /// The view range of each magnetometer sensor in uT; 0 hides a sensor that is not chosen.
    /// </summary>
    public class MultipleMagnetometerScaleEventArgs : EventArgs
    {
        public decimal[] MultipleMagnetometerScale { get; }

        public MultipleMagnetometerScaleEventArgs(decimal[] multipleMagnetometerScale)
        {
            MultipleMagnetometerScale = multipleMagnetometerScale;
        }
    }
}
