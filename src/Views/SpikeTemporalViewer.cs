/*
 * Draws a short vertical tick for each spike, in one horizontal band per channel in view, placed
 * by the spike's time within the window. UpdateDataInView keeps the spike lists and sets the
 * channel axis before redrawing.
 */
using System.Collections.Generic;
using System.Drawing;
using FileViewer.Models;
using FileViewer.ViewerTools;

namespace FileViewer.Views
{
    /// <summary>
    /// The spike times of each channel in view across the window, a tick a spike.
    /// </summary>
    public class SpikeTemporalViewer : ChannelViewer
    {
        private List<List<Spike>> spikes = new List<List<Spike>>();

        public SpikeTemporalViewer() : base("Spike times")
        {
            YAxis = new YAxisChannels { ShowsRange = false };
        }

        public void UpdateDataInView(List<List<Spike>> neuralSpikes)
        {
            spikes = neuralSpikes;
            ((YAxisChannels)YAxis).SetChannels(ListOfChannelsInView, 100f / NumberOfChannelsInView, 0);
            RedrawAll();
        }

        protected override void DrawData(Graphics graphics, Rectangle area)
        {
            var bandHeight = area.Height / (float)NumberOfChannelsInView;
            for (int band = 0; band < ListOfChannelsInView.Count; band++)
            {
                var channel = ListOfChannelsInView[band];
                // Spike lists are indexed by channel number minus one; a channel with no list
                // draws nothing.
                if (channel - 1 >= spikes.Count) continue;
                using (var pen = new Pen(ChannelColor(channel)))
                    foreach (var spike in spikes[channel - 1])
                    {
                        // Time maps linearly across the area: with StartTime 10 s, TimeSpan 2 s
                        // and an 800-pixel area, a spike at 11 s lands at x 400.
                        var x = (spike.TimeInS - XAxis.StartTime) / XAxis.TimeSpan * area.Width;
                        graphics.DrawLine(pen, x, band * bandHeight + 2, x, (band + 1) * bandHeight - 2);
                    }
            }
        }
    }
}
