using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace FileViewer.Models
{
    /// <summary>
    /// Which neural channels are shown, how many at once, and their colours (lined up with
    /// ListOfChannelsToDisplay). PropertyChanged is raised by Apply.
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
            ColorList = ListOfChannelsToDisplay.Select(channel => Palette[(channel - 1) % Palette.Length]).ToArray();
        }

        /// <summary>
        /// Takes a new choice and tells the views.
        /// </summary>
        public void Apply(List<int> channelsToDisplay, int numberOfChannelsInView, Color[] colorList)
        {
            ListOfChannelsToDisplay = channelsToDisplay;
            NumberOfChannelsToDisplayInView = Math.Max(1, Math.Min(numberOfChannelsInView, channelsToDisplay.Count));
            ColorList = colorList;
            PropertyChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
