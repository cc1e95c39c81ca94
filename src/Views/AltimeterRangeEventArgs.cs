using System;

namespace FileViewer.Views
{
    /// <summary>
    /// The altimeter range chosen in the controller view, in meters.
    /// </summary>
    public class AltimeterRangeEventArgs : EventArgs
    {
        public int Range { get; }

        public AltimeterRangeEventArgs(int range)
        {
            Range = range;
        }
    }
}
