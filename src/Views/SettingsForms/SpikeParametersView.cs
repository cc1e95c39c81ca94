/*
 * Edits the spike window before and after a crossing, and the hysteresis, in three numeric boxes;
 * UpdateText fills them and Apply sends their values at click time.
 */
using System;
using System.Windows.Forms;

namespace FileViewer.Views.SettingsForms
{
    /// <summary>
    /// The spike window before and after a crossing, in ms, and the hysteresis in uV.
    /// </summary>
    public partial class SpikeParametersView : Form, ISpikeParametersView
    {
        public delegate void SpikeParametersEventHandler(object sender, SpikeParametersEventArgs e);

        public event SpikeParametersEventHandler Apply;

        public SpikeParametersView()
        {
            InitializeComponent();
            btnApply.Click += (sender, e) => Apply?.Invoke(this,
                new SpikeParametersEventArgs((int)numPreSpike.Value, (int)numPostSpike.Value, (float)numHysteresis.Value));
            btnClose.Click += (sender, e) => Close();
        }

        /// <summary>
        /// Setting Value outside a box's range throws ArgumentOutOfRangeException: the range is
        /// -100 to 100 ms for both window boxes and -1000 to 1000 for hysteresis.
        /// </summary>
        public void UpdateText(int preSpikeMs, int postSpikeMs, double hysteresis)
        {
            numPreSpike.Value = preSpikeMs;
            numPostSpike.Value = postSpikeMs;
            numHysteresis.Value = (decimal)hysteresis;
        }
    }
}
