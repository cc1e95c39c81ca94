using System;

namespace FileViewer
{
    /// <summary>
    /// A drag across a viewer: where it started and ended, as fractions of the data view's width.
    /// </summary>
    public class ClickDragMouseEventArgs : EventArgs
    {
        public float StartFraction { get; }
        public float EndFraction { get; }

        public ClickDragMouseEventArgs(float startFraction, float endFraction)
        {
            StartFraction = startFraction;
            EndFraction = endFraction;
        }
    }
}
