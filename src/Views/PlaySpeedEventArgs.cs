using System;

namespace FileViewer.Views
{
    /// <summary>
    /// The chosen audio play speed, 1 for the recorded rate.
    /// </summary>
    public class PlaySpeedEventArgs : EventArgs
    {
        public decimal PlaySpeed { get; }

        public PlaySpeedEventArgs(decimal playSpeed)
        {
            PlaySpeed = playSpeed;
        }
    }
}
