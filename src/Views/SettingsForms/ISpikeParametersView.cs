namespace FileViewer.Views.SettingsForms
{
    /// <summary>
    /// Form for the pre-spike and post-spike windows in ms and the hysteresis.
    /// </summary>
    interface ISpikeParametersView
    {
        // These are the custom events that our form will do
        event SpikeParametersView.SpikeParametersEventHandler Apply;
        void UpdateText(int preSpikeMs, int postSpikeMs, double hysteresis);
        void Show();
    }
}
