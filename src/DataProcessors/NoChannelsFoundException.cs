using System;

namespace FileViewer.DataProcessors
{
    /// <summary>
    /// Thrown when the data can't be read as the extractor expects.
    /// </summary>
    public class NoChannelsFoundException : Exception
    {
        public NoChannelsFoundException(string message) : base(message) { }
    }
}
