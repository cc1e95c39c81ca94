namespace FileViewer.Models
{
    /// <summary>
    /// Defines the parameters for spike detection
    /// </summary>
    interface ISpikeParametersModel
    {
        int PreSpikeMs { get; set; }

        int PostSpikeMs { get; set; }

        double Hysteresis { get; set; }

        /// <summary>
        /// Returns false when the proposed spike parameters are rejected.
        /// </summary>
        bool CheckValues(int prespike, int postspike, float hysteresis);
    }
}
