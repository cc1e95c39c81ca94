namespace FileViewer.Views
{
    /// <summary>
    /// Defines the audio viewer
    /// </summary>
    interface IAudioViewer
    {
        /// <summary>
        /// Rescales the plotted audio points after ViewRange changes.
        /// </summary>
        void ScalePointsToViewRange();

        decimal ViewRange { get; set; }

        decimal Volume { get; set; }
    }
}
