using System;

namespace FileViewer.Views.SettingsForms
{
    /// <summary>
    /// The filter buffer lengths in points applied in the advanced settings.
    /// </summary>
    public class AdvancedSettingsEventArgs : EventArgs
    {
        public int ContinuousFilterBuffer { get; }
        public int SpikeFilterBuffer { get; }
        public int AudioFilterBuffer { get; }

        public AdvancedSettingsEventArgs(int continuousFilterBuffer, int spikeFilterBuffer, int audioFilterBuffer)
        {
            ContinuousFilterBuffer = continuousFilterBuffer;
            SpikeFilterBuffer = spikeFilterBuffer;
            AudioFilterBuffer = audioFilterBuffer;
        }
    }
}
