using System;

namespace FileViewer.Views
{
    /// <summary>
    /// The thermistor range chosen in the controller view, in degrees Celsius.
    /// </summary>
    public class ThermistorRangeEventArgs : EventArgs
    {
        public int Range { get; }

        public ThermistorRangeEventArgs(int range)
        {
            Range = range;
        }
    }
}
