/*
 * Filterable spike model holding spikes in nested lists and a threshold in volts, with channel
 * selection taken from a selection model and scroll position.
 */
using System;
using System.Collections.Generic;

namespace FileViewer.Models
{
    /// <summary>
    /// Defines the spike data and its channel selection
    /// </summary>
    interface ISpikeModel : IFilterable
    {
        List<List<Spike>> NeuralSpikes { get; set; }

        int PointsPerChannelInView { get; set; }

        double ThresholdInV { get; set; }

        void SetChannelSelection(IChannelSelectionModel channelSelectionModel, int vscrollPosition);

        void UpdateChannelSelection();

        event EventHandler OnUpdateChannelSelection;
    }
}
