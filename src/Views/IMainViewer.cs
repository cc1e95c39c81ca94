/*
 * Main window contract: the view raises events for user actions such as loading files, choosing
 * channels, filters, zoom, audio playback, snapshots and closing, and exposes methods to enable
 * buttons and menus and show file names.
 */
using System;

namespace FileViewer.Views
{
    /// <summary>
    /// Defines the events and methods of the main window
    /// </summary>
    public interface IMainViewer
    {
        event EventHandler SetMotionSensorRange;
        event LoadFilesEventHandler LoadFiles;
        event EventHandler ChooseChannelsToDisplay;
        event EventHandler OpenSpikeSettings;
        event EventHandler RestoreView;
        event EventHandler TakeSnapshot;
        event EventHandler UpdateGridlines;
        event EventHandler OpenAdvancedSettings;
        event EventHandler ZoomButtonStatusChange;
        event EventHandler CustomZoomStatusChange;
        event EventHandler PlayAudioInView;
        event EventHandler StopAudioInView;
        event EventHandler OnFormClose;
        event PlaySpeedEventHandler OnPlayspeedChange;
        /// <summary>
        /// All four filter events share OnFilterEventHandler, so each passes listeners a
        /// FiltersEventArgs.
        /// </summary>
        event OnFilterEventHandler OnUpdateFilters;
        event OnFilterEventHandler OnDisplayFilters;
        event OnFilterEventHandler OnSaveFilters;
        event OnFilterEventHandler OnImportFilters;

        /// <summary>
        /// As in Windows Forms, each SuspendLayout call should be paired with ResumeLayout or
        /// layout stays suspended.
        /// </summary>
        void SuspendLayout();
        void ResumeLayout();
        void SetNeuralButtons(bool status);
        void SetButtonStatus(bool status);
        void SetUpMotionSensorButtons(bool status);
        void SetUpMultipleMagnetometerButtons(bool status);
        void InitializeAudioButtons(bool isAudioPresent);
        void UpdateAudioButtonStatus(bool isAudioPlaying);
        void SetMenuStripStatus(bool status);
        /// <summary>
        /// lastFile defaults to an empty string, so a caller may pass only the first file.
        /// </summary>
        void SetFilesShown(string firstFile, string lastFile = "");
    }
}
