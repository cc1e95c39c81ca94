using System.Windows.Forms;

namespace FileViewer.Views.SettingsForms
{
    /// <summary>
    /// The filter buffers of each data type, in points: how far before and after the window its
    /// data is filtered.
    /// </summary>
    public partial class AdvancedSettingView : Form, IAdvancedSettingView
    {
        public event CustomEventsHandler OnApplyAdvancedSettings;

        public AdvancedSettingView()
        {
            InitializeComponent();
            btnApply.Click += (sender, e) => OnApplyAdvancedSettings?.Invoke(this,
                new AdvancedSettingsEventArgs((int)numContinuousBuffer.Value, (int)numSpikeBuffer.Value, (int)numAudioBuffer.Value));
            btnClose.Click += (sender, e) => Close();
        }

        /// <summary>
        /// The spike buffer goes with the continuous data: both are neural.
        /// </summary>
        public void SetContinuousDataStatus(bool status) => numContinuousBuffer.Enabled = numSpikeBuffer.Enabled = status;

        public void SetAudioDataStatus(bool status) => numAudioBuffer.Enabled = status;

        public void SetTextValues(int nBackAudio, int nBackContinuous, int nBackSpike)
        {
            numAudioBuffer.Value = nBackAudio;
            numContinuousBuffer.Value = nBackContinuous;
            numSpikeBuffer.Value = nBackSpike;
        }
    }
}
