using System;

namespace FileViewer.DataProcessors
{
    /// <summary>
    /// Thrown when the data can't be read as the extractor expects.
    /// </summary>
    public class BlockIdentifiersNotFoundException : Exception
    {
        public BlockIdentifiersNotFoundException(string message) : base(message) { }
    }
}
