using System.Collections.Generic;
using System.Linq;

namespace FileViewer.ViewerTools
{
    /// <summary>
    /// One band a channel, stacked from the top: each labelled with its channel number and, where
    /// ShowsRange, the range at its edges.
    /// </summary>
    public class YAxisChannels : YAxis
    {
        public List<int> Channels { get; private set; } = new List<int>();
        public float BandFraction { get; private set; } = 1;
        public float OffsetFraction { get; private set; }

        /// <summary>
        /// False where the bands are labelled by channel alone.
        /// </summary>
        public bool ShowsRange { get; set; } = true;

        public void SetChannels(List<int> channels, float heightInPercent, float offsetInPercent)
        {
            Channels = channels;
            BandFraction = heightInPercent / 100f;
            OffsetFraction = offsetInPercent / 100f;
        }

        /// <summary>
        /// Where a value of the channel in band i stands, from 0 at the top to 1 at the bottom.
        /// </summary>
        public float ToFraction(int band, float value) => OffsetFraction + (band + ToFraction(value)) * BandFraction;

        /// <summary>
        /// The channel labels come before the range values, so that they are drawn where there is
        /// room for only one of them.
        /// </summary>
        public override IEnumerable<(string Label, float Fraction)> Labels =>
            Channels.Select((channel, band) => ("Ch " + channel, OffsetFraction + (band + 0.5f) * BandFraction))
                .Concat(Channels.Select((channel, band) => (MaxValue.ToString("F" + ScaleExponent), OffsetFraction + (band + 0.05f) * BandFraction))
                    .Where(_ => ShowsRange));
    }
}
