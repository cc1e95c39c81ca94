namespace FileViewer.Models
{
    /// <summary>
    /// A threshold crossing of one channel: its time in s from the start of the recording and its
    /// waveform in uV, from PreSpikeMs before to PostSpikeMs after the crossing.
    /// </summary>
    public class Spike
    {
        public int Channel { get; }
        public float TimeInS { get; }
        public float[] Waveform { get; }

        /// <summary>
        /// Index of the crossing in Waveform.
        /// </summary>
        public int CrossingIndex { get; }

        public Spike(int channel, float timeInS, float[] waveform, int crossingIndex)
        {
            Channel = channel;
            TimeInS = timeInS;
            Waveform = waveform;
            CrossingIndex = crossingIndex;
        }
    }
}
