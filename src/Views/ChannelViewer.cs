using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace FileViewer.Views
{
    /// <summary>
    /// A viewer of neural channels: it shows NumberOfChannelsInView of the chosen channels at a
    /// time, and its vertical scroll bar moves through the rest.
    /// </summary>
    public class ChannelViewer : Viewer, IVerticalScrollable
    {
        public List<int> ChannelList { get; set; } = new List<int>();
        public List<int> ListOfNeuralChannels { get; set; } = new List<int>();
        public int NumberOfChannelsInView { get; set; } = 1;
        public List<int> ListOfChannelsInView { get; set; } = new List<int>();
        public Color[] ColorList { get; set; } = new Color[0];

        public event EventHandler VerticalScrollChanged;

        public ChannelViewer(string title) : base(title)
        {
            VScrollBar.Scroll += (sender, e) => UpdateVScrollBar(VScrollBar.Value);
        }

        public void InitializeChannelLists(Color[] colorList, List<int> listOfNeuralChannels, List<int> channelList,
            int numberOfChannelsInView, List<int> listOfChannelsInView)
        {
            ListOfNeuralChannels = listOfNeuralChannels;
            UpdateChannelSelection(colorList, channelList, numberOfChannelsInView);
        }

        /// <summary>
        /// Takes a new choice of channels and starts again at the first of them.
        /// </summary>
        public void UpdateChannelSelection(Color[] colorList, List<int> listOfChannelsToDisplay, int numberOfChannelsToDisplayInView)
        {
            ColorList = colorList;
            ChannelList = listOfChannelsToDisplay;
            NumberOfChannelsInView = Math.Max(1, Math.Min(numberOfChannelsToDisplayInView, listOfChannelsToDisplay.Count));
            SetVScrollBar();
        }

        /// <summary>
        /// Shows the scroll bar only when the chosen channels don't all fit in view.
        /// </summary>
        public void SetVScrollBar()
        {
            VScrollBar.Minimum = 0;
            VScrollBar.Maximum = Math.Max(ChannelList.Count - NumberOfChannelsInView, 0);
            VScrollBar.Visible = ChannelList.Count > NumberOfChannelsInView;
            UpdateVScrollBar(0);
        }

        public void UpdateVScrollBar(int scrollBarValue)
        {
            VScrollBar.Value = Math.Min(Math.Max(scrollBarValue, 0), VScrollBar.Maximum);
            ListOfChannelsInView = ChannelList.Skip(VScrollBar.Value).Take(NumberOfChannelsInView).ToList();
            VerticalScrollChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The colour of a channel: the colours are lined up with ListOfNeuralChannels.
        /// </summary>
        protected Color ChannelColor(int channel)
        {
            var index = ListOfNeuralChannels.IndexOf(channel);
            return index >= 0 && index < ColorList.Length ? ColorList[index] : Color.Black;
        }
    }
}
