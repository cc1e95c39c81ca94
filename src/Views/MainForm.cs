using System;
using System.Windows.Forms;
using FileViewer.Models;
using WeifenLuo.WinFormsUI.Docking;
using FileViewer.Processors;
using System.Linq;

namespace FileViewer.Views
{
    public partial class MainForm : Form,IMainViewer
    {
        #region Events

        /// <summary>
        /// Raised from the motion sensor "Adjust ranges" menu item. The sender is that menu item,
        /// not the form.
        /// </summary>
        public event EventHandler SetMotionSensorRange;

        /// <summary>
        /// Event handler to load file(s).
        /// </summary>
        public event LoadFilesEventHandler LoadFiles;

        /// <summary>
        /// Event handler to open a dialogue to choose which channel(s) display on screen.
        /// </summary>
        public event EventHandler ChooseChannelsToDisplay;

        /// <summary>
        /// Event handler to open a dialogue to choose the spike detection settings.
        /// </summary>
        public event EventHandler OpenSpikeSettings;

        /// <summary>
        /// Event handler to restore the data view back to its previous settings.
        /// </summary>
        public event EventHandler RestoreView;

        /// <summary>
        /// Event handler to take an image of the current data view.
        /// </summary>
        public event EventHandler TakeSnapshot;

        /// <summary>
        /// Event handler to hide or display the axes gridline and their labels on the data view.
        /// </summary>
        public event EventHandler UpdateGridlines;

        /// <summary>
        /// Event handler to open a dialogue to choose more detailed options.
        /// </summary>
        public event EventHandler OpenAdvancedSettings;

        /// <summary>
        /// Event handler to change the zoom button status.
        /// </summary>
        public event EventHandler ZoomButtonStatusChange;

        /// <summary>
        /// Event handler to get custom zoom status.
        /// </summary>
        public event EventHandler CustomZoomStatusChange;

        /// <summary>
        /// Event handler to get play audio in view status.
        /// </summary>
        public event EventHandler PlayAudioInView;

        /// <summary>
        /// Event handler to get stop audio in view status.
        /// </summary>
        public event EventHandler StopAudioInView;

        /// <summary>
        /// Event handler for when form is closed.
        /// </summary>
        public event EventHandler OnFormClose;

        /// <summary>
        /// Even handler to update playspeed
        /// </summary>
        public event PlaySpeedEventHandler OnPlayspeedChange;

        /// <summary>
        /// Event handler for when changes in the filter are updated.
        /// </summary>
        public event OnFilterEventHandler OnUpdateFilters;

        /// <summary>
        /// Event handler for when the filters need to be displayed.
        /// </summary>
        public event OnFilterEventHandler OnDisplayFilters;

        /// <summary>
        /// Event handler for when the filters need to be saved.
        /// </summary>
        public event OnFilterEventHandler OnSaveFilters;

        /// <summary>
        /// Event handler for when the filters need to be imported.
        /// </summary>
        public event OnFilterEventHandler OnImportFilters;

        #endregion

        #region Constructors

        /// <summary>
        /// Performs primary construction of <see cref="MainForm"/>.
        /// </summary>
        public MainForm( string[] args=null)
        {
            InitializeComponent();
            this.IsMdiContainer = true;

            //need to call here since DockPanel uses the default set in the designer.
            this.DockPanel.DockLeftPortion = 220.0;
            // This must follow the DockLeftPortion assignment so the left dock window is laid out
            // with the new width.
            this.DockPanel.UpdateDockWindowZOrder(DockStyle.Left, true);

            //main processor
            var mainModel = new MainModel();
            // The processor is not stored in a field. It stays alive only through the event
            // subscriptions it makes on this form and the dock panel.
            var mainProcessor = new MainProcessor(this, this.DockPanel, new ControllerView( this.DockPanel), mainModel);

            SubscribeToEvents();

            // Tool strip buttons and the main menus start disabled and are only enabled once data
            // is loaded. Restore view stays enabled, and so does the File menu.
            this.SetButtonStatus( false );
            this.SetMenuStripStatus( false );

            //audio buttons should be initialized to false
            this.toolStrip_PlayAudioInView.Visible = false;
           this.toolStrip_StopAudioInView.Visible = false;

            //initialize data menu strip
            dataToolStripMenuItem.Enabled = false;
            // SetMenuStripStatus above has already disabled these two items. Setting them again
            // has no effect.
            this.optionsToolStripMenuItem.Enabled = false;
             
            if (args != null && args.Length > 0)
            {
                 // Files passed on the command line are loaded here, inside the constructor, after
                 // the processor has been created and the buttons and menus have been disabled.
                 // LoadFiles only has a subscriber if MainProcessor attached one while it was
                 // being constructed above; otherwise the call does nothing.
                 LoadFiles?.Invoke(this, new LoadFileEventArgs(args) );
            }
        }

        #endregion

        #region Event Subscription Methods

        /// <summary>
        /// Subscribe to different events from other classes.
        /// </summary>
        private void SubscribeToEvents()
        {
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
        }
        #endregion

        #region Private Event Handling Methods

        //when the form is closing
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The closing arguments are passed on, so a handler can cast them to
            // FormClosingEventArgs and cancel the close.
            OnFormClose?.Invoke(this, e);
        }
        #endregion

        #region Public Event Handling Methods

        /// <summary>
        /// Event to open a dialogue to choose a file to load.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Arguments for the event.</param>
        private void loadFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null file list asks the handler to open a file dialog instead of loading given
            // paths.
            LoadFiles?.Invoke(this, new LoadFileEventArgs( null));
        }

        /// <summary>
        /// Event to open a dialogue to choose which channels to be displayed on screen.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Arguments for the event.</param>
        private void chooseChannelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChooseChannelsToDisplay?.Invoke(this, e);
        }

        /// <summary>
        /// Sets up buttons and menu items to be viewed when a motion sensor
        /// data stream is opened.
        /// </summary>
        /// <param name="status">Status of the menu items (true or false).</param>
        public void SetUpMotionSensorButtons(bool status)
        {
            this.motionSensorToolStripMenuItem.Enabled = status;
        }

        /// <summary>
        /// The multiple magnetometer menu item has no Click handler, so enabling it only changes
        /// how it appears.
        /// </summary>
        public void SetUpMultipleMagnetometerButtons(bool status)
        {
            this.multipleMagnetometerToolStripMenuItem.Enabled = status;
        }

        /// <summary>
        /// Sets up all the menu strip items and buttons to be viewed when a neural data
        /// stream is opened.
        /// </summary>
        /// <param name="status">The status of the menu items (can be true or false).</param>
        public void SetNeuralButtons(bool status)
        {
            //menu struct elements
            this.channelsToolStripMenuItem.Enabled = status;
            this.spikeToolStripMenuItem.Enabled = status;
            this.neuralToolStripMenuItem.Enabled = status;
        }

        /// <summary>
        /// Shows the file path or the file path collection in the menu strip.
        /// </summary>
        /// <param name="firstFile">First file of the collection.</param>
        /// <param name="lastFile">Last file of the collection, empty for a single file.</param>
        public void SetFilesShown(String firstFile,String lastFile="")
        {
            this.txtFiles.Text = "Files: "+ firstFile;
            // The default of "" means a single file; a null lastFile throws NullReferenceException
            // on Equals. A collection is shown as "Files: first...last".
            if(!lastFile.Equals(""))
            {
                this.txtFiles.Text = this.txtFiles.Text + "..." + lastFile;
            }
        }

        public void InitializeAudioButtons(bool isAudioPresent)
        {
            if (isAudioPresent)
            {
                this.toolStrip_PlayAudioInView.Visible = true;
                this.audioToolStripMenuItem.Enabled = true;
            }
            else
            {
                // Only the play button is hidden here. The stop button keeps whatever visibility
                // it already had.
                this.toolStrip_PlayAudioInView.Visible = false;
                this.audioToolStripMenuItem.Enabled = false;
            }
        }

        public void UpdateAudioButtonStatus(bool isAudioPlaying)
        {
            // The form is marshalled onto the UI thread because this can be called from a playback
            // thread when audio ends. Invoke blocks the caller until the UI thread runs the
            // delegate, so calling it while the UI thread waits on that caller would deadlock. It
            // also requires the window handle to exist.
            this.Invoke(new Action(() => { toolStrip_PlayAudioInView.Visible = !isAudioPlaying; }));
            this.Invoke(new Action(() => { toolStrip_StopAudioInView.Visible = isAudioPlaying; }));
        }

        /// <summary>
        /// Sets the status of the buttons in the main view (tool strip).
        /// </summary>
        /// <param name="status">Status of the buttons.</param>
        public void SetButtonStatus(bool status)
        {
            this.toolStrip_Gridlines.Enabled = status;
            this.toolStrip_Snapshot.Enabled = status;
            this.toolStrip_CustomZoomIn.Enabled = status ;
            this.toolStrip_ZoomAgnostic.Enabled = status ;
        }

        /// <summary>
        /// Sets the status of the menu strip in the main view(tool strip).
        /// </summary>
        /// <param name="status">Status of the menu strip.</param>
        public void SetMenuStripStatus(bool status)
        {
            //the main parts of the menu
            this.dataToolStripMenuItem.Enabled =  status;
            this.optionsToolStripMenuItem.Enabled =  status;
        }

        /// <summary>
        /// Opens the dialog view to change the spike detection settings.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Arguments for the event.</param>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenSpikeSettings?.Invoke(this, e);
        }

        /// <summary>
        /// Restores the view to the state its been saved as into back to its orginal place.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Arguments for the event.</param>
        private void toolstrip_RestoreView_Click(object sender, EventArgs e)
        {
            RestoreView?.Invoke(this, e);
        }

        private void restoreViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item goes through the tool strip button, so both routes raise RestoreView
            // in the same way. PerformClick does nothing while that button is disabled or hidden.
            toolstrip_RestoreView.PerformClick();
        }

        /// <summary>
        /// Hides or displays the axis and axes labels of the data view.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Arguments for the event.</param>
        private void toolStrip_Gridlines_Click(object sender, EventArgs e)
        {
            // The checked state is flipped before the event is raised, so handlers read the new
            // state from the button. The sender passed on is the button itself, not the form.
            this.toolStrip_Gridlines.Checked = !this.toolStrip_Gridlines.Checked;
            UpdateGridlines?.Invoke(sender, e);
        }
        
        private void toolStrip_Snapshot_Click(object sender, EventArgs e)
        {
            TakeSnapshot?.Invoke(this, e);
        }

        /// <summary>
        /// Opens a dialog for more advanced settings.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Arguments for the event.</param>
        private void advancedSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenAdvancedSettings?.Invoke(this, e);
        }

        /// <summary>
        /// Changes the zoom status of the plotting.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Arguments for the event.</param>
        private void toolStrip_ZoomAgnostic_Click(object sender, EventArgs e)
        {
            // The toggle happens before the event for the same reason. Handlers of this and the
            // custom zoom event receive the button as sender.
            this.toolStrip_ZoomAgnostic.Checked = !this.toolStrip_ZoomAgnostic.Checked;
            ZoomButtonStatusChange?.Invoke(sender, e);
        }

        /// <summary>
        /// Changes the custom zoom status of the plotting.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Arguments for the event.</param>
        private void toolStrip_CustomZoomIn_Click(object sender, EventArgs e)
        {
            this.toolStrip_CustomZoomIn.Checked = !this.toolStrip_CustomZoomIn.Checked;
            CustomZoomStatusChange?.Invoke(sender, e);
        }

        private void toolStrip_PlayAudioInView_Click(object sender, EventArgs e)
        {
            // The buttons are swapped before the event is raised. If playback fails to start, the
            // stop button stays shown until UpdateAudioButtonStatus resets it.
            this.toolStrip_PlayAudioInView.Visible = false;
            this.toolStrip_StopAudioInView.Visible = true;
            PlayAudioInView?.Invoke(this, e);
        }

        private void toolStrip_StopAudioInView_Click(object sender, EventArgs e)
        {
            this.toolStrip_PlayAudioInView.Visible = true;
            this.toolStrip_StopAudioInView.Visible = false;
            StopAudioInView?.Invoke(this, e);
        }
        private void PlaySpeedChanged_Click(object sender, EventArgs e)
        {
            // The cast assumes this handler is wired only to play speed menu items; any other
            // sender throws InvalidCastException.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            for(int i=0;i<this.playSpeedToolStripMenuItem.DropDownItems.Count;i++)
            {
                // Items are matched by Name, not by reference, so every play speed entry must keep
                // a unique Name or several would be checked at once and raise the change event
                // more than once.
                if (item.Name==this.playSpeedToolStripMenuItem.DropDown.Items[i].Name)
                {
                    ((ToolStripMenuItem)this.playSpeedToolStripMenuItem.DropDown.Items[i]).Checked=true;
                    string text = this.playSpeedToolStripMenuItem.DropDown.Items[i].Text;
                    decimal playSpeed;
                    if (text == "1")
                    {
                        playSpeed = 1;
                    }
                    else
                    {
                        string[] frac= text.Split('/');
                        // The item text is parsed as numerator/denominator, so "1/8" gives 0.125.
                        // Every entry other than "1" must have exactly one '/', or indexing
                        // frac[1] throws, and a text that is not a number makes Convert.ToDecimal
                        // throw. A zero denominator throws DivideByZeroException.
                        playSpeed = (Convert.ToDecimal(frac[0])/Convert.ToDecimal(frac[1]));
                    }

                    // Playback is stopped before the new speed is sent, so any audio still running
                    // never continues at the old rate. Listeners of StopAudioInView therefore see
                    // this event on every speed change, not only when the stop button is pressed.
                    StopAudioInView?.Invoke(this, e);
                    OnPlayspeedChange?.Invoke(this, new PlaySpeedEventArgs(playSpeed));
                }
                else
                {
                    ((ToolStripMenuItem)this.playSpeedToolStripMenuItem.DropDown.Items[i]).Checked=false;
                }
            }
        }

        private void continuousSelectFiltersToolStripMenuItem_Click(object sender, EventArgs e)
        {
          // The filter data type is the only thing that tells the shared filter handlers which
          // data stream the menu acted on.
          OnUpdateFilters?.Invoke(sender, new FiltersEventArgs(FilterDataTypes.Continuous));
        }

        private void spikeSelectFiltersToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OnUpdateFilters?.Invoke(sender, new FiltersEventArgs(FilterDataTypes.Spike));
        }

        private void audioSelectFiltersToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            OnUpdateFilters?.Invoke(sender, new FiltersEventArgs(FilterDataTypes.Audio));
        }

        private void adjustRangesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetMotionSensorRange?.Invoke(sender, e);
        }

        private void displayFilters_ContinuousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnDisplayFilters?.Invoke(sender, new FiltersEventArgs(FilterDataTypes.Continuous));
        }

        private void displayFilters_SpikeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OnDisplayFilters?.Invoke(sender, new FiltersEventArgs(FilterDataTypes.Spike));
        }

        private void displayFilters_AudioToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            OnDisplayFilters?.Invoke(sender, new FiltersEventArgs(FilterDataTypes.Audio));
        }

        private void saveFilters_ContinuousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnSaveFilters?.Invoke(sender, new FiltersEventArgs(FilterDataTypes.Continuous));
        }

        private void saveFilters_SpikeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnSaveFilters?.Invoke(sender, new FiltersEventArgs(FilterDataTypes.Spike));
        }

        private void saveFilters_AudioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnSaveFilters?.Invoke(sender, new FiltersEventArgs(FilterDataTypes.Audio));
        }

        private void importFilterContinuousCollectionToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OnImportFilters?.Invoke(sender, new FiltersEventArgs( FilterDataTypes.Continuous));
        }

        private void importFilterSpikeCollectionToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OnImportFilters?.Invoke(sender, new FiltersEventArgs(FilterDataTypes.Spike));
        }

        private void importFilterAudioCollectionToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OnImportFilters?.Invoke(sender, new FiltersEventArgs(FilterDataTypes.Audio));
        }
        #endregion

        #region IMainViewer Implementation

        /// <summary>
        /// This is implemented explicitly, so callers holding the interface reach the form's own
        /// layout suspension. Every call must be paired with ResumeLayout.
        /// </summary>
        void IMainViewer.SuspendLayout()
        {
            this.SuspendLayout();
        }

        void IMainViewer.ResumeLayout()
        {
            this.ResumeLayout();
        }

        #endregion

    }
}
