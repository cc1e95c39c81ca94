using System;

namespace FileViewer.Models
{
    /// <summary>
    /// Defines the properties and methods associated with data that can be filtered.
    /// </summary>
    interface IFilterable
    {
        /// <summary>
        /// Event to raise when filters are changed
        /// </summary>
        event EventHandler OnUpdateFilteredData;

        /// <summary>
        /// Opens the dialog used to choose filters for this data.
        /// </summary>
        void OpenFilterSelection();

        /// <summary>
        /// Sampling frequency
        /// </summary>
        // ReSharper disable once IdentifierTypo
        float Frequency{get;set;}
        
        /// <summary>
        /// Filtering information
        /// </summary>
        FilterModel FilterModel { get; set; }

        /// <summary>
        /// Saves the current filter set to a file and imports one back.
        /// </summary>
        void SaveFilterCollection();
        void ImportFilterCollection();
    }
}
