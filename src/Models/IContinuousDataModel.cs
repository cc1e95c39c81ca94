using System.Collections.Generic;
using System.ComponentModel;

namespace FileViewer.Models
{
    /// <summary>
    /// Defines the properties and methods associated with continuous neural data collection.
    /// </summary>
    interface IContinuousDataModel : IFilterable
    {
        /// <summary>
        /// The data to display
        /// </summary>
        List<float[]> DataToDisplay{get;set;}
        
        /// <summary>
        /// Sampling Frequency
        /// </summary>
        float Frequency{get;set;}
        
        /// <summary>
        /// Sets the number of channels to display
        /// </summary>
        /// <param name="channelSelectionModel"></param>
        /// <param name="vScrollPosition"></param>
        void SetChannelSelection(
            IChannelSelectionModel channelSelectionModel, 
            int vScrollPosition
            );
        
        /// <summary>
        /// Number of null points
        /// </summary>
        int NumberOfNullPoints{get;set;}

        /// <summary>
        /// Occurs when a property of the model changes
        /// </summary>
        event PropertyChangedEventHandler PropertyChanged;
    }
}
