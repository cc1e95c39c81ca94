namespace FileViewer.Views
{
    /// <summary>
    /// Defines the altimeter viewer
    /// </summary>
    interface IAltimeterViewer
    {
        /// <summary>
        /// Altimeter axis range used before the user picks one.
        /// </summary>
        float defaultRange { get; set; }
    }
}
