namespace FileViewer.Views
{
    #region EventsAndArgs

    /// <summary>
    /// Delegates used by the main view events.
    /// </summary>
    public delegate void LoadFilesEventHandler(object sender, LoadFileEventArgs e);

    // Delegates must ALWAYS be declared at the namespace level, not within a class.
    public delegate void PlaySpeedEventHandler(object sender, PlaySpeedEventArgs e);

    // Delegates must ALWAYS be declared at the namespace level, not within a class.
    public delegate void OnFilterEventHandler(object sender, FiltersEventArgs e);

    /// <summary>
    /// Delegates that carry the new range or scale chosen in the controller view.
    /// </summary>
    public delegate void AltimeterRangeEventHandler(object sender, AltimeterRangeEventArgs e);

    public delegate void MultipleMagnetometerEventHandler(object sender, MultipleMagnetometerScaleEventArgs e);

    public delegate void ThermistorRangeEventHandler(object sender, ThermistorRangeEventArgs e);
    #endregion
}
