using System;

namespace FileViewer
{
    /// <summary>
    /// A mouse-wheel turn over a viewer: positive turns zoom in.
    /// </summary>
    public class ScrollMouseEventArgs : EventArgs
    {
        public int Delta { get; }

        public ScrollMouseEventArgs(int delta)
        {
            Delta = delta;
        }
    }
}
