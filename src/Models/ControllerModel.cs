using System;

namespace FileViewer.Models
{
    /// <summary>
    /// The time window and the scales that every viewer follows. A refused or clamped start time or
    /// time span raises ManualUpdateStartTime or ManualUpdateTimespan, so the view shows the value
    /// that holds.
    /// </summary>
    public class ControllerModel : NotifyingModel, IControllerModel
    {
        /// <summary>
        /// The longest time span offered, in s, when the recording is longer.
        /// </summary>
        public const float LongestTimeSpan = 10f;
        public const float FirstTimeSpan = 1f;
        public const float ShortestTimeSpan = 0.001f;

        private int? singleChannel;
        private string filterInformation;
        private float startTime, timeSpan, threshold, accelerometerScale, gyroscopeScale, magnetometerScale;
        private int voltageRange, volume;
        private decimal audioScale;
        private decimal[] multipleMagnetometerScale;

        public event EventHandler ManualUpdateStartTime;
        public event EventHandler ManualUpdateTimespan;
        public event EventHandler OnUpdateMultipleProperties;
        public event EventHandler OnUpdateAltimeterRange;
        public event EventHandler OnUpdateThermistorRange;

        public int? SingleChannel { get => singleChannel; set => SetField(ref singleChannel, value, nameof(SingleChannel)); }
        public string FilterInformation { get => filterInformation; set => SetField(ref filterInformation, value, nameof(FilterInformation)); }
        public float StartTime { get => startTime; set => SetField(ref startTime, value, nameof(StartTime)); }
        public float TimeSpan { get => timeSpan; set => SetField(ref timeSpan, value, nameof(TimeSpan)); }
        public int VoltageRange { get => voltageRange; set => SetField(ref voltageRange, value, nameof(VoltageRange)); }
        public decimal AudioScale { get => audioScale; set => SetField(ref audioScale, value, nameof(AudioScale)); }
        public float Threshold { get => threshold; set => SetField(ref threshold, value, nameof(Threshold)); }
        public float FinalTimeInS { get; set; }
        public float MaximumTimeSpan { get; set; }
        public float MinimumTimeSpan => ShortestTimeSpan;
        public float SamplingFrequency { get; set; }
        public int Volume { get => volume; set => SetField(ref volume, value, nameof(Volume)); }
        public float AccelerometerScale { get => accelerometerScale; set => SetField(ref accelerometerScale, value, nameof(AccelerometerScale)); }
        public float GyroscopeScale { get => gyroscopeScale; set => SetField(ref gyroscopeScale, value, nameof(GyroscopeScale)); }
        public float MagnetometerScale { get => magnetometerScale; set => SetField(ref magnetometerScale, value, nameof(MagnetometerScale)); }
        public decimal[] MultipleMagnetometerScale { get => multipleMagnetometerScale; set => SetField(ref multipleMagnetometerScale, value, nameof(MultipleMagnetometerScale)); }
        public int AltimeterRange { get; set; } = 5;
        public int ThermistorRange { get; set; } = 2;
        public bool IsAltimeterMaxMinInitialized { get; set; }

        public ControllerModel()
        {
            voltageRange = 500;
            audioScale = 1;
            threshold = -200;
        }

        /// <summary>
        /// Takes a start time from 0 to the end of the recording; any other is refused.
        /// </summary>
        public void UpdateStartTime(float startTime)
        {
            if (startTime >= 0 && startTime < FinalTimeInS)
                StartTime = startTime;
            ManualUpdateStartTime?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Takes a time span from MinimumTimeSpan to MaximumTimeSpan; one outside is clamped to them.
        /// </summary>
        public void UpdateTimeSpan(float timeSpan)
        {
            if (!float.IsNaN(timeSpan))
                TimeSpan = Math.Min(Math.Max(timeSpan, MinimumTimeSpan), MaximumTimeSpan);
            ManualUpdateTimespan?.Invoke(this, EventArgs.Empty);
        }

        public void UpdateSingleChannel(int singleChannel) => SingleChannel = singleChannel;

        public void UpdateFilterInfo(string filterInfo) => FilterInformation = filterInfo;

        /// <summary>
        /// Starts a new recording at 0 s with a time span of FirstTimeSpan, or the whole recording
        /// when it is shorter.
        /// </summary>
        public void SetNewFileCollection(int numberOfChannels, float finalTime, float samplingFrequency)
        {
            FinalTimeInS = finalTime;
            SamplingFrequency = samplingFrequency;
            MaximumTimeSpan = Math.Min(LongestTimeSpan, finalTime);
            startTime = 0;
            timeSpan = Math.Min(FirstTimeSpan, MaximumTimeSpan);
            OnUpdateMultipleProperties?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets both values, kept within the recording, with one TimeSpan notice, so the data is
        /// read once.
        /// </summary>
        public void UpdateMultipleProperties(float startTimeValue, float timeSpan)
        {
            this.timeSpan = Math.Min(Math.Max(timeSpan, MinimumTimeSpan), MaximumTimeSpan);
            startTime = Math.Min(Math.Max(startTimeValue, 0), Math.Max(FinalTimeInS - this.timeSpan, 0));
            OnPropertyChanged(nameof(TimeSpan));
            OnUpdateMultipleProperties?.Invoke(this, EventArgs.Empty);
        }

        public void UpdateAltimeterRange(int altimeterRange)
        {
            AltimeterRange = altimeterRange;
            OnUpdateAltimeterRange?.Invoke(this, EventArgs.Empty);
        }

        public void UpdateThermistorRange(int thermistorRange)
        {
            ThermistorRange = thermistorRange;
            OnUpdateThermistorRange?.Invoke(this, EventArgs.Empty);
        }
    }
}
