/*
 * Dockable spike shape view contract combining vertical scrolling, docking and context menu
 * hosting; it receives spikes with a maximum voltage and threshold, plus channel lists and colors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FileViewer.Models;
using WeifenLuo.WinFormsUI.Docking;

namespace FileViewer.Views
{
    /// <summary>
    /// Defines the spike shape viewer
    /// </summary>
    interface ISpikeShapeView : IVerticalScrollable, IDockContent, IContextMenuStripHost
    {
        int Top { get; set; }
        int Bottom { get; }
        int Left { get; set; }
        int Right { get; }

        void Dispose();

        void Show(DockPanel dockPanel, DockState dockState);

        void UpdateDataInView(List<List<Spike>> spikes, float maxVoltage, double threshold);

        /// <summary>
        /// Sets all channel lists and colors; UpdateChannelSelection later changes only colors,
        /// displayed channels and count.
        /// </summary>
        void InitializeChannelLists(Color[] colorList, List<int> listOfNeuralChannels, List<int> channelList,
            int numberOfChannelsInView, List<int> listOfChannelsInView);

        /// <summary>
        /// A settable delegate, not an event, so assigning it replaces any earlier handler.
        /// </summary>
        Action<object, EventArgs> OnFormResize { get; set; }

        void UpdateChannelSelection(Color[] colorList, List<int> listOfChannelsToDisplay, int numberOfChannelsToDisplayInView);

        void RestoreView(DockPanel dockPanel);

        void TakeSnapshot();

        event MouseEventHandler MouseWheel;

        void Refresh();
    }
}
