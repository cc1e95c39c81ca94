/*
 * Holds one filtered audio channel and turns it into 16-bit PCM bytes for playback, with optional
 * integer amplification that saturates at the sample range.
 */
using System;
using System.Linq;

namespace FileViewer.Models
{
    /// <summary>
    /// The audio of the window: 16-bit PCM samples, filtered by its FilterModel.
    /// </summary>
    internal class AudioModel : FilterableModel, IAudioModel
    {
        public float[] DataToPlot { get; set; } = new float[0];

        public AudioModel(FilterModel filterModel, float frequency) : base(filterModel, frequency) { }

        protected override void FilterData()
        {
            // Only the first raw channel is filtered, and with no raw data the plot is emptied.
            DataToPlot = RawData.Count == 0 ? new float[0] : FilterInView(RawData[0]);
            OnPropertyChanged(nameof(DataToPlot));
        }

        /// <summary>
        /// The filtered samples with data, as 16-bit PCM, clipped to its range.
        /// </summary>
        public byte[] ConvertFilteredDataToByte()
        {
            // Drops the NumberOfNullPoints trailing samples, then rounds and clamps each value to
            // -32768..32767, so 40000.4 becomes 32767.
            var samples = DataToPlot.Take(DataToPlot.Length - NumberOfNullPoints)
                .Select(value => (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(value)))).ToArray();
            var bytes = new byte[samples.Length * sizeof(short)];
            Buffer.BlockCopy(samples, 0, bytes, 0, bytes.Length);
            return bytes;
        }

        public byte[] AmplifyAudio(byte[] audioBytes, int magnification)
        {
            // A magnification of 0 returns the input array itself rather than silence.
            if (magnification == 0) return audioBytes;
            // Integer division drops an odd trailing byte.
            var samples = new short[audioBytes.Length / sizeof(short)];
            Buffer.BlockCopy(audioBytes, 0, samples, 0, samples.Length * sizeof(short));
            for (int i = 0; i < samples.Length; i++)
                samples[i] = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, samples[i] * magnification));
            var amplified = new byte[samples.Length * sizeof(short)];
            Buffer.BlockCopy(samples, 0, amplified, 0, amplified.Length);
            return amplified;
        }
    }
}
