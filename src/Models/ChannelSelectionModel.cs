using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace FileViewer.Models
{
    /// <summary>
    /// Which neural channels are shown, how many at once, and the colour of every channel (lined
    /// up with ListOfNeuralChannelsInData, so a channel left out keeps its own). PropertyChanged is
    /// raised by Apply.
    /// </summary>
    public class ChannelSelectionModel : IChannelSelectionModel
    {
        /// <summary>
        /// How many channels fit in view at first.
        /// </summary>
        public const int FirstNumberOfChannelsInView = 16;
        private static readonly Color[] Palette = { Color.Black, Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown };

        public event EventHandler PropertyChanged;

        public List<int> ListOfNeuralChannelsInData { get; set; }
        public List<int> ListOfChannelsToDisplay { get; set; }
        public int NumberOfChannelsToDisplayInView { get; set; }
        public Color[] ColorList { get; set; }

        public ChannelSelectionModel(int numberOfChannels)
        {
            ListOfNeuralChannelsInData = Enumerable.Range(1, numberOfChannels).ToList();
            ListOfChannelsToDisplay = ListOfNeuralChannelsInData.ToList();
            NumberOfChannelsToDisplayInView = Math.Min(FirstNumberOfChannelsInView, numberOfChannels);
            ColorList = ListOfNeuralChannelsInData.Select(channel => Palette[(channel - 1) % Palette.Length]).ToArray();
        }

        /// <summary>
        /// Takes a new choice, with the colours of the channels to display lined up with them, and
        /// tells the views.
        /// </summary>
        public void Apply(List<int> channelsToDisplay, int numberOfChannelsInView, Color[] colorList)
        {
            ListOfChannelsToDisplay = channelsToDisplay;
            NumberOfChannelsToDisplayInView = Math.Max(1, Math.Min(numberOfChannelsInView, channelsToDisplay.Count));
            ColorList = ListOfNeuralChannelsInData.Select((channel, index) =>
                channelsToDisplay.Contains(channel) ? colorList[channelsToDisplay.IndexOf(channel)] : ColorList[index]).ToArray();
            PropertyChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
