using System;

namespace FileViewer.Views
{
    /// <summary>
    /// The files to load; null asks for a file dialog.
    /// </summary>
    public class LoadFileEventArgs : EventArgs
    {
        public string[] Files { get; }

        public LoadFileEventArgs(string[] files)
        {
            Files = files;
        }
    }
}
