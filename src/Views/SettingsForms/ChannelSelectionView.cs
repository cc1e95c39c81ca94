/*
 * Dialog that lets the user choose which neural channels to show, how many fit in view and each
 * channel's colour. The checked list matches channelsInData position for position, so a checked
 * index maps straight to a channel number. Colours are kept by channel number, so they stay across
 * check changes. The Apply button raises ApplyChannelSelection only when at least one channel is
 * checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FileViewer.Views.SettingsForms
{
    /// <summary>
    /// Chooses the channels to show, how many are in view at once and their colours.
    /// </summary>
    public partial class ChannelSelectionView : Form, IChannelSelectionView
    {
        private readonly List<int> channelsInData;
        /// <summary>
        /// A channel with no entry reads as black in ColorList and in the colour dialog.
        /// </summary>
        private readonly Dictionary<int, Color> colorOfChannel = new Dictionary<int, Color>();

        public event EventHandler ApplyChannelSelection;

        public List<int> ListOfChannelsToDisplay
        {
            // Returns channel numbers in list order, not click order; e.g. data [3, 7, 9] with
            // rows 0 and 2 checked gives [3, 9].
            get => chkChannels.CheckedIndices.Cast<int>().Select(index => channelsInData[index]).ToList();
            set
            {
                // Channels in the value that are not in the data are ignored, and every other row
                // is unchecked.
                for (int index = 0; index < channelsInData.Count; index++)
                    chkChannels.SetItemChecked(index, value.Contains(channelsInData[index]));
            }
        }

        /// <summary>
        /// The colours of the checked channels, in their order.
        /// </summary>
        public Color[] ColorList
        {
            get => ListOfChannelsToDisplay.Select(channel => colorOfChannel.TryGetValue(channel, out var color) ? color : Color.Black).ToArray();
            set
            {
                // Colours are paired by position with the currently checked channels, so set
                // ListOfChannelsToDisplay first; surplus colours are dropped.
                var channels = ListOfChannelsToDisplay;
                for (int index = 0; index < channels.Count && index < value.Length; index++)
                    colorOfChannel[channels[index]] = value[index];
            }
        }

        /// <summary>
        /// The value is clamped to 1 through the control's Maximum: 0 becomes 1 and 200 becomes
        /// 128.
        /// </summary>
        public int NumberOfChannelsInView { get => (int)numChannelsInView.Value; set => numChannelsInView.Value = Math.Min(Math.Max(value, 1), numChannelsInView.Maximum); }

        public ChannelSelectionView(List<int> listOfNeuralChannelsInData)
        {
            InitializeComponent();
            channelsInData = listOfNeuralChannelsInData;
            chkChannels.Items.AddRange(channelsInData.Select(channel => (object)("Channel " + channel)).ToArray());
            btnColour.Click += BtnColour_Click;
            btnApply.Click += BtnApply_Click;
            btnClose.Click += (sender, e) => Close();
        }

        public void ShowView() => Show();

        private void BtnColour_Click(object sender, EventArgs e)
        {
            // Works on the highlighted row, which need not be checked; with no row highlighted
            // nothing happens.
            if (chkChannels.SelectedIndex < 0) return;
            var channel = channelsInData[chkChannels.SelectedIndex];
            using (var dialog = new ColorDialog { Color = colorOfChannel.TryGetValue(channel, out var color) ? color : Color.Black })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    colorOfChannel[channel] = dialog.Color;
        }

        private void BtnApply_Click(object sender, EventArgs e)
        {
            if (ListOfChannelsToDisplay.Count == 0)
            {
                MessageBox.Show("Choose at least one channel.", "Choose channels", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ApplyChannelSelection?.Invoke(this, e);
        }
    }
}
