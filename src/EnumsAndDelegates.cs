using System;

/// <summary>
/// Enum for different logger settings
/// </summary>
public enum LoggerType
{
    /// <summary>
    /// Spike Logger 16
    /// </summary>
    SpikeLog16,

    /// <summary>
    /// Mouse Logger 16
    /// </summary>
    MouseLog16,

    /// <summary>
    /// Rat Logger 64
    /// </summary>
    RatLog64,

    /// <summary>
    /// 8 Channel logger for tether
    /// </summary>
    LPMouse8,

    /// <summary>
    /// 32 logger for the tether
    /// </summary>
    MouseLog16V,

    /// <summary>
    /// For Cat project
    /// </summary>
    AudioLog1,

    /// <summary>
    /// For waveclus and Intan
    /// </summary>
    MouseLog16B,

    /// <summary>
    /// for cat project
    /// </summary>
    AudioLog2,

    /// <summary>
    /// LICOX
    /// </summary>
    MicroStim,

    /// <summary>
    /// 64 channel Spike Logger
    /// </summary>
    SpikeLog64,

    /// <summary>
    /// file save 30K high sampling frequency
    /// </summary>
    MouseLog16C,

    /// <summary>
    /// Ratlog 128
    /// </summary>
    RatLog128,

    /// <summary>
    /// xtrode
    /// </summary>
    Xtrode,

    /// <summary>
    /// For MS9
    /// </summary>
    MS9
}


/// <summary>
/// To accomodate new datafile
/// </summary>
public enum FileFormat
{
    /// <summary>
    /// Old file format
    /// </summary>
    OldFileFormat,

    /// <summary>
    /// New file format, version 3
    /// </summary>
    NewFileFormat
}

/// <summary>
/// Types of data used by FileViewer.
/// </summary>
// ReSharper disable once IdentifierTypo
[Flags]
public enum DataTypes
{
    /// <summary>
    /// No Data Type
    /// </summary>
    None = 0,

    /// <summary>
    /// No Data Flag
    /// </summary>
    NoData = 1,    // No Data Flag

    /// <summary>
    /// Data is event data
    /// </summary>
    Event = 2,     // Specifies if the data in TrialViewer is event data

    /// <summary>
    /// Data is neural data
    /// </summary>
    Neural = 4,     // Specifies if the data in TrialViewer is neural data

    /// <summary>
    /// Data is motion sensor data 
    /// </summary>
    MotionSensor = 8,    // Specifies if the data in TrialViewer is accelerometer data

    /// <summary>
    /// Data is audio data
    /// </summary>
    Audio = 16,   // Specifies if the data in TrialViewer is audio data

    /// <summary>
    /// Data is EEG features (Reserved for future use)
    /// </summary>
    EEGFeatures_Reserved = 32,    // Specifies if the data in TrialViewer is EEG Features Data

    /// <summary>
    /// Data is LFP (Reserved for future use)
    /// </summary>
    LFP_Reserved = 64,

    /// <summary>
    /// Data is GPS (Reserved for future use
    /// </summary>
    GPS_Reserved = 128,

    /// <summary>
    /// Data is Magnetometer from multiple sensors
    /// </summary>
    Multiple_Magnetometer = 256,

    /// <summary>
    /// Data is altimeter data
    /// </summary>
    Altimeter = 512,

    /// <summary>
    /// Data is thermistor data
    /// </summary>
    Thermistor = 1024
}

/// <summary>
/// Different type of filter data 
/// </summary>
public enum FilterDataTypes
{
    /// <summary>
    /// Audio filtering
    /// </summary>
    Audio,

    /// <summary>
    /// BandPass filter for continuous data
    /// </summary>
    Continuous,
    /// <summary>
    /// Low pass filter for firing rates
    /// </summary>
    Spike
}

namespace FileViewer
{
    /// <summary>
    /// Delegates for the mouse gestures on the viewer surfaces.
    /// </summary>
    public delegate void ClickDragMouseEventHandler(object sender, ClickDragMouseEventArgs e);

    public delegate void ScrollMouseEventHandler(object sender, ScrollMouseEventArgs e);
}
