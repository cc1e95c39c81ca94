using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace FileViewer.Models
{
    /// <summary>
    /// Buffer sizes for chunked filtering are capped at MaximumValue, and changes to data presence
    /// raise PropertyChanged.
    /// </summary>
    class AdvancedSettingsModel : NotifyingModel, IAdvancedSettingsModel
    {
        private int continuousFilterBuffer, spikeFilterBuffer, audioFilterBuffer;
        private bool isContinuousDataPresent, isAudioDataPresent;
        public const int MaximumValue = 32000;

        // This is used to buffer the filter that scrolls through the data.
        // If the range is 100, the filter will begin at the start of the range - 100 and continue
        // until the end of the range + 100, and then only the data from the range will be graphed
        // This is to maintain the appearance the entire dataset is continuously filtered even 
        // though it is handled in discrete chunks.
        // This was added to allow user selectable buffer
        public int ContinuousFilterBuffer
        {
            get
            {
                return continuousFilterBuffer;
            }
            set
            {
                // Only the upper bound is enforced. Zero or negative values pass through
                // unchanged.
                continuousFilterBuffer = Math.Min(value, MaximumValue);
            }
        }
        public int SpikeFilterBuffer
        {
            get
            {
                return spikeFilterBuffer;
            }
            set
            {
                spikeFilterBuffer = Math.Min(value, MaximumValue);
            }
        }
        public int AudioFilterBuffer
        {
            get
            {
                return audioFilterBuffer;
            }
            set
            {
                audioFilterBuffer = Math.Min(value, MaximumValue);
            }
        }

        // This is used to inform the user if the method of changing timebBase within a dataset is available
        // In past iterations of Event File Viewer, timeBase was only adjustable if Continuous or both Continuous
        // and Magnetometer data were present. This is because if Continous and Magnetometer were not present 
        // and the user was able to move in the preset number of samples, as the default is large enough to display all
        // data, the program would display no data and the user would have to re-open the file.
        // There is now a separate control for moving when audio or spike data are the only types of data, but
        // this should be kept in place should there be a use-case where the dataset only contains data and GPS
        // information, for instance
        public bool IsContinuousDataPresent
        {
            get
            {
                return isContinuousDataPresent;
            }
            set
            {
                // SetField raises PropertyChanged only when the value actually changes.
                SetField(ref isContinuousDataPresent, value, "IsContinuousDataPresent");
            }
        }
        public bool IsAudioDataPresent
        {
            get
            {
                return isAudioDataPresent;
            }
            set
            {
                SetField(ref isAudioDataPresent, value, "IsAudioDataPresent");
            }
        }

        public AdvancedSettingsModel()
        {
            // The buffers are set through their properties so the cap applies. The bool setters do
            // not raise events here because false is already the default.
            ContinuousFilterBuffer = 100;
            SpikeFilterBuffer = 100;
            AudioFilterBuffer = 100;
            IsContinuousDataPresent = false;
            IsAudioDataPresent = false;
        }
    }
}
