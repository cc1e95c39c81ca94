namespace FileViewer.Models
{
    /// <summary>
    /// Interface for altimeter data
    /// </summary>
    internal interface IAltimeterModel
    {
        /// <summary>
        /// Entries are nullable so that gaps in the recording can be drawn as breaks.
        /// </summary>
        float?[] DataToPlot { get; set; }

        int NumberOfNullPoints { get; set; }

        void ConvertRawToMeters();

        float Frequency { get; set; }
    }
}
