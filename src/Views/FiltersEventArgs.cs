using System;

namespace FileViewer.Views
{
    /// <summary>
    /// The data type whose filters a menu acted on.
    /// </summary>
    public class FiltersEventArgs : EventArgs
    {
        public FilterDataTypes DataType { get; }

        public FiltersEventArgs(FilterDataTypes dataType)
        {
            DataType = dataType;
        }
    }
}
