using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FileViewer.Views
{
    /// <summary>
    /// Is able to scroll and contains channels that show/hide from view
    /// </summary>
    interface IVerticalScrollable
    {
        /// <summary>
        /// Attaches a vertical scroll bar
        /// </summary>
        VScrollBar VScrollBar { get; set; }

        /// <summary>
        /// Neural channels in view
        /// </summary>
        List<int> ChannelList { get; set; }

        /// <summary>
        /// All neural channels to select from
        /// </summary>
        List<int> ListOfNeuralChannels { get; set; }

        /// <summary>
        /// Number of channels to display in the viewer
        /// </summary>
        int NumberOfChannelsInView { get; set; }

        /// <summary>
        /// Channels to show in the current view
        /// </summary>
        List<int> ListOfChannelsInView { get; set; }

        /// <summary>
        /// Color of each channel.
        /// </summary>
        Color[] ColorList { get; set; }

        /// <summary>
        /// Updates the vertical scroll bar when the user changes the form size
        /// </summary>
        /// <param name="scrollBarValue"></param>
        void UpdateVScrollBar(int scrollBarValue);

        /// <summary>
        /// Determines whether or not to display the vertical scroll bar
        /// and resets a few values in the class
        /// </summary>
        void SetVScrollBar();

        /// <summary>
        /// Event occurs when scrolling in the bar changes.
        /// </summary>
        event EventHandler VerticalScrollChanged;

    }
}
