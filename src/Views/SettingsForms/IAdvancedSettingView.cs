namespace FileViewer.Views.SettingsForms
{
    // Define how the custom events will be called (made) and structure them (their args)
    public delegate void CustomEventsHandler(object sender, AdvancedSettingsEventArgs e);

    /// <summary>
    /// Defines the advanced settings view
    /// </summary>
    internal interface IAdvancedSettingView
    {
        // These are the custom events that our form will do
        event CustomEventsHandler OnApplyAdvancedSettings;

        /// <summary>
        /// These enable or disable the buffer settings for continuous and audio data when that data
        /// is present.
        /// </summary>
        void SetContinuousDataStatus(bool status);
        void SetAudioDataStatus(bool status);

        /// <summary>
        /// Sets values for num back controls
        /// </summary>
        /// <param name="nBackAudio">Number of audio data points back</param>
        /// <param name="nBackContinuous">Number of continuous data points back</param>
        /// <param name="nBackSpike">Number of spike data points back</param>
        void SetTextValues(int nBackAudio, int nBackContinuous, int nBackSpike);

        /// <summary>
        /// Show and Close are matched by the Form members of the implementing view.
        /// </summary>
        void Show();
        void Close();
    }
}
