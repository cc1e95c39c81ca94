using System;
using System.Collections.Generic;
using System.Linq;

namespace FileViewer.Models
{
    /// <summary>
    /// The spikes of the window: in the spike-filtered data of each channel, a spike where the
    /// signal crosses the threshold, counted again only once it has come back by the hysteresis.
    /// </summary>
    internal class SpikeModel : FilterableModel, ISpikeModel
    {
        public event EventHandler OnUpdateChannelSelection;

        /// <summary>
        /// The spikes of every neural channel, at index channel - 1.
        /// </summary>
        public List<List<Spike>> NeuralSpikes { get; set; } = new List<List<Spike>>();
        public int PointsPerChannelInView { get; set; }
        public double ThresholdInV { get; set; }

        /// <summary>
        /// The spike window in points, the hysteresis in uV and the start of the view in s.
        /// </summary>
        public int PreSpikeInPoints { get; set; }
        public int PostSpikeInPoints { get; set; }
        public double Hysteresis { get; set; }
        public float ViewStartTimeInS { get; set; }

        public SpikeModel(FilterModel filterModel, float frequency) : base(filterModel, frequency) { }

        protected override void FilterData()
        {
            PointsPerChannelInView = PointsInView - NumberOfNullPoints;
            var threshold = (float)(ThresholdInV * 1e6);
            NeuralSpikes = RawData.Select((channel, index) =>
            {
                var filtered = FilterInView(channel, PreSpikeInPoints, PostSpikeInPoints);
                var viewStart = Math.Min(PreSpikeInPoints, StartOfView);
                return Detect(filtered, viewStart, PointsPerChannelInView, threshold, (float)Hysteresis, PreSpikeInPoints, PostSpikeInPoints)
                    .Select(crossing => new Spike(index + 1, ViewStartTimeInS + (crossing.Index - viewStart) / Frequency, crossing.Waveform, crossing.CrossingIndex))
                    .ToList();
            }).ToList();
            OnPropertyChanged(nameof(NeuralSpikes));
        }

        /// <summary>
        /// The crossings of threshold among count points of data from first on: a negative
        /// threshold is crossed downwards, a positive one upwards, and the next crossing counts only
        /// once the signal has come back past threshold by hysteresis. Each comes with its waveform
        /// from pre points before to post points after it, as far as the data reaches.
        /// </summary>
        public static List<(int Index, float[] Waveform, int CrossingIndex)> Detect(float[] data, int first, int count,
            float threshold, float hysteresis, int pre, int post)
        {
            var crossings = new List<(int, float[], int)>();
            var sign = threshold < 0 ? -1 : 1;
            var last = Math.Min(first + count, data.Length);
            var armed = first < last && sign * data[first] < sign * threshold;
            for (int i = first; i < last; i++)
            {
                if (armed && sign * data[i] >= sign * threshold)
                {
                    var start = Math.Max(i - pre, 0);
                    var end = Math.Min(i + post + 1, data.Length);
                    crossings.Add((i, data.Skip(start).Take(end - start).ToArray(), i - start));
                    armed = false;
                }
                else if (!armed && sign * data[i] < sign * threshold - hysteresis)
                    armed = true;
            }
            return crossings;
        }

        /// <summary>
        /// The spike views keep the channels in view themselves; they are told to draw them.
        /// </summary>
        public void SetChannelSelection(IChannelSelectionModel channelSelectionModel, int vscrollPosition) => UpdateChannelSelection();

        /// <summary>
        /// Detects the spikes of the window again at a new threshold.
        /// </summary>
        public void UpdateThreshold(double thresholdInV)
        {
            ThresholdInV = thresholdInV;
            FilterData();
        }

        public void UpdateChannelSelection() => OnUpdateChannelSelection?.Invoke(this, EventArgs.Empty);
    }
}
