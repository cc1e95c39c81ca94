using System.ComponentModel;

namespace FileViewer.Models
{
    /// <summary>
    /// Control model to control the visualisation of the 
    /// data in various viewer controls
    /// </summary>
    public interface IControllerModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Update the start time
        /// </summary>
        /// <param name="startTime">New start time value</param>
        void UpdateStartTime(float startTime);

        /// <summary>
        /// Updates the time span
        /// </summary>
        /// <param name="timeSpan">New time span value</param>
        void UpdateTimeSpan(float timeSpan);

        /// <summary>
        /// Updates the single channel
        /// </summary>
        /// <param name="singleChannel">New value of single channel to view</param>
        void UpdateSingleChannel(int singleChannel);

        /// <summary>
        /// Updates the filter information
        /// </summary>
        /// <param name="filterInfo">New filter information</param>
        void UpdateFilterInfo(string filterInfo);

        /// <summary>
        /// Sets the properties corresponding to a new FileCollection
        /// </summary>
        /// <param name="numberOfChannels"></param>
        /// <param name="finalTime"></param>
        /// <param name="samplingFrequency"></param>
        void SetNewFileCollection(int numberOfChannels, float finalTime, float samplingFrequency);

        /// <summary>
        /// Updates start time and time span.
        /// </summary>
        /// <param name="startTimeValue"></param>
        /// <param name="timeSpan"></param>
        void UpdateMultipleProperties(float startTimeValue, float timeSpan);

        /// <summary>
        /// Sets AltimeterRange and raises OnUpdateAltimeterRange.
        /// </summary>
        void UpdateAltimeterRange(int altimeterRange);
        /// <summary>
        /// Sets ThermistorRange and raises OnUpdateThermistorRange.
        /// </summary>
        void UpdateThermistorRange(int thermistorRange);

        /// <summary>
        /// Event raised when the start time needs to change
        /// </summary>
        event System.EventHandler ManualUpdateStartTime;

        /// <summary>
        /// Event raised when the time span needs to change
        /// </summary>
        event System.EventHandler ManualUpdateTimespan;

        /// <summary>
        /// Raised after UpdateMultipleProperties, so that listeners can react to start time and
        /// time span together rather than redrawing twice.
        /// </summary>
        event System.EventHandler OnUpdateMultipleProperties;
        event System.EventHandler OnUpdateAltimeterRange;
        event System.EventHandler OnUpdateThermistorRange;

        /// <summary>
        /// Which channel to display in SingleSpikeView and SingleChannelView (SingleChannelView)
        /// </summary>
        int? SingleChannel { get; set; }

        /// <summary>
        /// Text describing the filters currently applied.
        /// </summary>
        string FilterInformation { get; set; }

        /// <summary>
        /// Start of the visible window, in seconds.
        /// </summary>
        float StartTime { get; set; }

        /// <summary>
        /// The time span for viewing
        /// </summary>
        float TimeSpan { get; set; }

        /// <summary>
        /// The voltage range for continuous viewing mode
        /// </summary>
        int VoltageRange { get; set; }

        /// <summary>
        /// The scale of amplification for audio
        /// </summary>
        decimal AudioScale { get; set; }

        /// <summary>
        /// Threshold value for spike detection
        /// </summary>
        float Threshold { get; set; }

        /// <summary>
        /// Final time
        /// </summary>
        float FinalTimeInS { get; set; }


        /// <summary>
        /// Upper bound for TimeSpan, limited by FinalTimeInS.
        /// </summary>
        float MaximumTimeSpan { get; set; }

        /// <summary>
        /// Minimum of time span
        /// </summary>
        float MinimumTimeSpan { get; }

        /// <summary>
        /// Sampling rate in Hz of the file collection that is loaded.
        /// </summary>
        float SamplingFrequency { get; set; }

        /// <summary>
        /// Volume
        /// </summary>
        int Volume { get; set; }

        /// <summary>
        /// Scale of accelerometer
        /// </summary>
        float AccelerometerScale { get; set; }

        /// <summary>
        /// Scale of gyroscope
        /// </summary>
        float GyroscopeScale { get; set; }

        /// <summary>
        /// Scale of magnetometer
        /// </summary>
        float MagnetometerScale { get; set; }

        // ReSharper disable once IdentifierTypo
        decimal[] MultipleMagnetometerScale { get; set; }

        int AltimeterRange { get; set; }

        /// <summary>
        /// Thermistor temperature range
        /// </summary>
        int ThermistorRange { get; set; }

        /// <summary>
        /// True once the altimeter range has been worked out from the data, so the range is not
        /// reset on later updates.
        /// </summary>
        bool IsAltimeterMaxMinInitialized { get; set; }
    }
}
