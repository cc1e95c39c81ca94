using System;
using System.Collections.Generic;
using System.Drawing;

namespace FileViewer.Models
{
    /// <summary>
    /// Potential data that could be visualized
    /// </summary>
    public interface IChannelSelectionModel
    {
        /// <summary>
        /// Occurs when model changed
        /// </summary>
        event EventHandler PropertyChanged;

        /// <summary>
        /// List containing channel numbers of all neural channels present in data (1-indexed) 
        /// </summary>
        List<int> ListOfNeuralChannelsInData { get; set; }

        /// <summary>
        /// List containing channel numbers to display in data
        /// </summary>
        List<int> ListOfChannelsToDisplay { get; set; }

        /// <summary>
        /// Number of channels to display in data in given data view
        /// </summary>
        int NumberOfChannelsToDisplayInView { get; set; }

        /// <summary>
        /// Colors of channels in data view.
        /// </summary>
        Color[] ColorList { get; set; }
    }
}
