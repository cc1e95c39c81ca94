namespace FileViewer.Filters
{
    /// <summary>
    /// Types of filters available.
    /// </summary>
    public enum FilterType
    {
        /// <summary>
        /// Bessel filter
        /// </summary>
        Bessel,

        /// <summary>
        /// Butterworth filter
        /// </summary>
        Butterworth,

        /// <summary>
        /// Chebyshev type 1
        /// </summary>
        ChebyshevI,

        /// <summary>
        /// Chebyshev type 2
        /// </summary>
        ChebyshevII,

        /// <summary>
        /// Elliptic filter
        /// </summary>
        Elliptic
    }

    /// <summary>
    /// Types of filters available.
    /// </summary>
    public enum FilterPassType
    {
        /// <summary>
        /// Low pass filter
        /// </summary>
        LowPass,

        /// <summary>
        /// High pass filter
        /// </summary>
        HighPass,

        /// <summary>
        /// Band pass filter
        /// </summary>
        BandPass,

        /// <summary>
        /// Band stop filter
        /// </summary>
        BandStop
    }

    /// <summary>
    /// Different statuses of frequency guesses.
    /// </summary>
    public enum FrequencyGuessStatus
    {
        /// <summary>
        /// Too high
        /// </summary>
        TooHigh,

        /// <summary>
        /// Too low
        /// </summary>
        TooLow,

        /// <summary>
        /// Good
        /// </summary>
        Good
    }
}
