using System;
using System.Collections.Generic;
using System.Drawing;

namespace FileViewer.Views.SettingsForms
{
    interface IChannelSelectionView
    {
        event EventHandler ApplyChannelSelection;

        // NumberOfChannelsInView and ListOfChannelsToDisplay are public
        // So that they are accessible to all users of the ChannelSelectionView
        List<int> ListOfChannelsToDisplay { get; set; }
        /// <summary>
        /// Colour for each channel, lined up with ListOfChannelsToDisplay.
        /// </summary>
        Color[] ColorList { get; set; }
        int NumberOfChannelsInView { get; set; }

        void Close();
        void SuspendLayout();
        void ResumeLayout();
        void ShowView();
    }
}
