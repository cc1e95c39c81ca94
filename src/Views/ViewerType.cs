namespace FileViewer.Views
{
    /// <summary>
    /// Types of viewers available
    /// </summary>
    public enum ViewerType
    {
        /// <summary>
        /// The viewer kinds that can be created and docked.
        /// </summary>
        Continuous,
        Audio,
        SpikeTemporal,
        SpikeShape,
        SingleChannelContinuous,
        SingleChannelSpike,
        MotionSensor
    }
}
