using FileViewer.ViewerTools;
using System.Collections.Generic;

namespace FileViewer.Views
{
    /// <summary>
    /// Allows for color changes
    /// </summary>
    public interface IContinuous
    {
        /// <summary>
        /// Index into the channel list of the top channel shown, moved by the vertical scroll bar.
        /// </summary>
        int FirstChannelInViewIndex { get; set; }

        /// <summary>
        /// Shifts first channel to view by number of channels due to a shift in the vertical
        /// scrolllbar
        /// </summary>
        /// <param name="firstChannelInViewIndex">Number of channels to shift view</param>
        void SetFirstChannelInViewIndex(int firstChannelInViewIndex);

        /// <summary>
        /// Sets new color list for the viewer
        /// </summary>
        /// <param name="colorList"></param>
        void SetColorList(System.Drawing.Color[] colorList);

        /// <summary>
        /// Places a channel y axis using heights and offsets as percentages of the view height.
        /// </summary>
        void SetYAxis(
            YAxisChannels yAxis,
            int yMinusXOriginalViewHeight,
            float heightInPercent,
            float offsetInPercent,
            List<int> listOfChannels
            );
    }
}
