using System;
using System.Collections.Generic;
using System.Linq;

namespace FileViewer.Models
{
    /// <summary>
    /// The continuous neural data of the window, in uV, filtered by its FilterModel; DataToDisplay
    /// holds the channels in view.
    /// </summary>
    internal class ContinuousDataModel : FilterableModel, IContinuousDataModel
    {
        private List<float[]> filteredData = new List<float[]>();
        private List<int> channelsInView = new List<int>();

        public List<float[]> DataToDisplay { get; set; } = new List<float[]>();

        public ContinuousDataModel(FilterModel filterModel, float frequency) : base(filterModel, frequency) { }

        protected override void FilterData()
        {
            filteredData = RawData.Select(channel => FilterInView(channel)).ToList();
            SelectDataToDisplay();
        }

        /// <summary>
        /// Shows the chosen channels from the scroll position on, as many as fit in view.
        /// </summary>
        public void SetChannelSelection(IChannelSelectionModel channelSelectionModel, int vScrollPosition)
        {
            channelsInView = channelSelectionModel.ListOfChannelsToDisplay.Skip(vScrollPosition)
                .Take(channelSelectionModel.NumberOfChannelsToDisplayInView).ToList();
            SelectDataToDisplay();
        }

        private void SelectDataToDisplay()
        {
            DataToDisplay = channelsInView.Where(channel => channel - 1 < filteredData.Count).Select(channel => filteredData[channel - 1]).ToList();
            OnPropertyChanged(nameof(DataToDisplay));
        }
    }
}
