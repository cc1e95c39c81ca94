using System;

namespace FileViewer.Views.SettingsForms
{
    /// <summary>
    /// The spike window before and after a crossing, in ms, and the hysteresis in uV.
    /// </summary>
    public class SpikeParametersEventArgs : EventArgs
    {
        public int PreSpikeMs { get; }
        public int PostSpikeMs { get; }
        public float Hysteresis { get; }

        public SpikeParametersEventArgs(int preSpikeMs, int postSpikeMs, float hysteresis)
        {
            PreSpikeMs = preSpikeMs;
            PostSpikeMs = postSpikeMs;
            Hysteresis = hysteresis;
        }
    }
}
