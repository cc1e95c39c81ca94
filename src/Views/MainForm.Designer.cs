namespace FileViewer.Views
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chooseChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neuralToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filtersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFiltersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayFiltersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFiltersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFilterCollectionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.spikeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filtersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFiltersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.displayFiltersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFiltersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.importFilterCollectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.audioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playSpeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.xToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.xToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.filtersToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFiltersToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.displayFiltersToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFiltersToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFilterCollectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.motionSensorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustRangesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtFiles = new System.Windows.Forms.ToolStripTextBox();
            this.DockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolstrip_RestoreView = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Gridlines = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Snapshot = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_ZoomAgnostic = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_CustomZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_PlayAudioInView = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_StopAudioInView = new System.Windows.Forms.ToolStripButton();
            this.multipleMagnetometerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.dataToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.txtFiles});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1033, 27);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFilesToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 23);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadFilesToolStripMenuItem
            // 
            this.loadFilesToolStripMenuItem.Name = "loadFilesToolStripMenuItem";
            this.loadFilesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.loadFilesToolStripMenuItem.Text = "Load Files";
            this.loadFilesToolStripMenuItem.Click += new System.EventHandler(this.loadFilesToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreViewToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 23);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // restoreViewToolStripMenuItem
            // 
            this.restoreViewToolStripMenuItem.Name = "restoreViewToolStripMenuItem";
            this.restoreViewToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.restoreViewToolStripMenuItem.Text = "Restore view";
            this.restoreViewToolStripMenuItem.Click += new System.EventHandler(this.restoreViewToolStripMenuItem_Click);
            // 
            // dataToolStripMenuItem
            // 
            this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.channelsToolStripMenuItem,
            this.neuralToolStripMenuItem,
            this.spikeToolStripMenuItem,
            this.audioToolStripMenuItem,
            this.motionSensorToolStripMenuItem,
            this.multipleMagnetometerToolStripMenuItem});
            this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
            this.dataToolStripMenuItem.Size = new System.Drawing.Size(43, 23);
            this.dataToolStripMenuItem.Text = "Data";
            // 
            // channelsToolStripMenuItem
            // 
            this.channelsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chooseChannelsToolStripMenuItem});
            this.channelsToolStripMenuItem.Name = "channelsToolStripMenuItem";
            this.channelsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.channelsToolStripMenuItem.Text = "Channels";
            // 
            // chooseChannelsToolStripMenuItem
            // 
            this.chooseChannelsToolStripMenuItem.Name = "chooseChannelsToolStripMenuItem";
            this.chooseChannelsToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.chooseChannelsToolStripMenuItem.Text = "Choose channels";
            this.chooseChannelsToolStripMenuItem.Click += new System.EventHandler(this.chooseChannelsToolStripMenuItem_Click);
            // 
            // neuralToolStripMenuItem
            // 
            this.neuralToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filtersToolStripMenuItem});
            this.neuralToolStripMenuItem.Name = "neuralToolStripMenuItem";
            this.neuralToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.neuralToolStripMenuItem.Text = "Continuous";
            // 
            // filtersToolStripMenuItem
            // 
            this.filtersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectFiltersToolStripMenuItem,
            this.displayFiltersToolStripMenuItem,
            this.saveFiltersToolStripMenuItem,
            this.importFilterCollectionToolStripMenuItem1});
            this.filtersToolStripMenuItem.Name = "filtersToolStripMenuItem";
            this.filtersToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.filtersToolStripMenuItem.Text = "Filters";
            // 
            // selectFiltersToolStripMenuItem
            // 
            this.selectFiltersToolStripMenuItem.Name = "selectFiltersToolStripMenuItem";
            this.selectFiltersToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.selectFiltersToolStripMenuItem.Text = "Select filters";
            this.selectFiltersToolStripMenuItem.Click += new System.EventHandler(this.continuousSelectFiltersToolStripMenuItem_Click);
            // 
            // displayFiltersToolStripMenuItem
            // 
            this.displayFiltersToolStripMenuItem.Name = "displayFiltersToolStripMenuItem";
            this.displayFiltersToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.displayFiltersToolStripMenuItem.Text = "Display filters";
            this.displayFiltersToolStripMenuItem.Click += new System.EventHandler(this.displayFilters_ContinuousToolStripMenuItem_Click);
            // 
            // saveFiltersToolStripMenuItem
            // 
            this.saveFiltersToolStripMenuItem.Name = "saveFiltersToolStripMenuItem";
            this.saveFiltersToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.saveFiltersToolStripMenuItem.Text = "Save filter collection";
            this.saveFiltersToolStripMenuItem.Click += new System.EventHandler(this.saveFilters_ContinuousToolStripMenuItem_Click);
            // 
            // importFilterCollectionToolStripMenuItem1
            // 
            this.importFilterCollectionToolStripMenuItem1.Name = "importFilterCollectionToolStripMenuItem1";
            this.importFilterCollectionToolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.importFilterCollectionToolStripMenuItem1.Text = "Import filter collection";
            this.importFilterCollectionToolStripMenuItem1.Click += new System.EventHandler(this.importFilterContinuousCollectionToolStripMenuItem1_Click);
            // 
            // spikeToolStripMenuItem
            // 
            this.spikeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.filtersToolStripMenuItem1});
            this.spikeToolStripMenuItem.Name = "spikeToolStripMenuItem";
            this.spikeToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.spikeToolStripMenuItem.Text = "Spike";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // filtersToolStripMenuItem1
            // 
            this.filtersToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectFiltersToolStripMenuItem1,
            this.displayFiltersToolStripMenuItem1,
            this.saveFiltersToolStripMenuItem1,
            this.importFilterCollectionToolStripMenuItem});
            this.filtersToolStripMenuItem1.Name = "filtersToolStripMenuItem1";
            this.filtersToolStripMenuItem1.Size = new System.Drawing.Size(116, 22);
            this.filtersToolStripMenuItem1.Text = "Filters";
            // 
            // selectFiltersToolStripMenuItem1
            // 
            this.selectFiltersToolStripMenuItem1.Name = "selectFiltersToolStripMenuItem1";
            this.selectFiltersToolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.selectFiltersToolStripMenuItem1.Text = "Select filters";
            this.selectFiltersToolStripMenuItem1.Click += new System.EventHandler(this.spikeSelectFiltersToolStripMenuItem1_Click);
            // 
            // displayFiltersToolStripMenuItem1
            // 
            this.displayFiltersToolStripMenuItem1.Name = "displayFiltersToolStripMenuItem1";
            this.displayFiltersToolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.displayFiltersToolStripMenuItem1.Text = "Display filters";
            this.displayFiltersToolStripMenuItem1.Click += new System.EventHandler(this.displayFilters_SpikeToolStripMenuItem1_Click);
            // 
            // saveFiltersToolStripMenuItem1
            // 
            this.saveFiltersToolStripMenuItem1.Name = "saveFiltersToolStripMenuItem1";
            this.saveFiltersToolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.saveFiltersToolStripMenuItem1.Text = "Save filter collection";
            this.saveFiltersToolStripMenuItem1.Click += new System.EventHandler(this.saveFilters_SpikeToolStripMenuItem_Click);
            // 
            // importFilterCollectionToolStripMenuItem
            // 
            this.importFilterCollectionToolStripMenuItem.Name = "importFilterCollectionToolStripMenuItem";
            this.importFilterCollectionToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.importFilterCollectionToolStripMenuItem.Text = "Import filter collection";
            this.importFilterCollectionToolStripMenuItem.Click += new System.EventHandler(this.importFilterSpikeCollectionToolStripMenuItem1_Click);
            // 
            // audioToolStripMenuItem
            // 
            this.audioToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playSpeedToolStripMenuItem,
            this.filtersToolStripMenuItem2});
            this.audioToolStripMenuItem.Name = "audioToolStripMenuItem";
            this.audioToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.audioToolStripMenuItem.Text = "Audio";
            // 
            // playSpeedToolStripMenuItem
            // 
            this.playSpeedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.xToolStripMenuItem,
            this.xToolStripMenuItem1,
            this.xToolStripMenuItem2});
            this.playSpeedToolStripMenuItem.Name = "playSpeedToolStripMenuItem";
            this.playSpeedToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.playSpeedToolStripMenuItem.Text = "Playspeed";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Checked = true;
            this.toolStripMenuItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(97, 22);
            this.toolStripMenuItem2.Text = "1";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.PlaySpeedChanged_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(97, 22);
            this.toolStripMenuItem3.Text = "1/2";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.PlaySpeedChanged_Click);
            // 
            // xToolStripMenuItem
            // 
            this.xToolStripMenuItem.Name = "xToolStripMenuItem";
            this.xToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.xToolStripMenuItem.Text = "1/4";
            this.xToolStripMenuItem.Click += new System.EventHandler(this.PlaySpeedChanged_Click);
            // 
            // xToolStripMenuItem1
            // 
            this.xToolStripMenuItem1.Name = "xToolStripMenuItem1";
            this.xToolStripMenuItem1.Size = new System.Drawing.Size(97, 22);
            this.xToolStripMenuItem1.Text = "1/8";
            this.xToolStripMenuItem1.Click += new System.EventHandler(this.PlaySpeedChanged_Click);
            // 
            // xToolStripMenuItem2
            // 
            this.xToolStripMenuItem2.Name = "xToolStripMenuItem2";
            this.xToolStripMenuItem2.Size = new System.Drawing.Size(97, 22);
            this.xToolStripMenuItem2.Text = "1/16";
            this.xToolStripMenuItem2.Click += new System.EventHandler(this.PlaySpeedChanged_Click);
            // 
            // filtersToolStripMenuItem2
            // 
            this.filtersToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectFiltersToolStripMenuItem2,
            this.displayFiltersToolStripMenuItem2,
            this.saveFiltersToolStripMenuItem2,
            this.loadFilterCollectionToolStripMenuItem});
            this.filtersToolStripMenuItem2.Name = "filtersToolStripMenuItem2";
            this.filtersToolStripMenuItem2.Size = new System.Drawing.Size(127, 22);
            this.filtersToolStripMenuItem2.Text = "Filters";
            // 
            // selectFiltersToolStripMenuItem2
            // 
            this.selectFiltersToolStripMenuItem2.Name = "selectFiltersToolStripMenuItem2";
            this.selectFiltersToolStripMenuItem2.Size = new System.Drawing.Size(192, 22);
            this.selectFiltersToolStripMenuItem2.Text = "Select filters";
            this.selectFiltersToolStripMenuItem2.Click += new System.EventHandler(this.audioSelectFiltersToolStripMenuItem2_Click);
            // 
            // displayFiltersToolStripMenuItem2
            // 
            this.displayFiltersToolStripMenuItem2.Name = "displayFiltersToolStripMenuItem2";
            this.displayFiltersToolStripMenuItem2.Size = new System.Drawing.Size(192, 22);
            this.displayFiltersToolStripMenuItem2.Text = "Display filters";
            this.displayFiltersToolStripMenuItem2.Click += new System.EventHandler(this.displayFilters_AudioToolStripMenuItem2_Click);
            // 
            // saveFiltersToolStripMenuItem2
            // 
            this.saveFiltersToolStripMenuItem2.Name = "saveFiltersToolStripMenuItem2";
            this.saveFiltersToolStripMenuItem2.Size = new System.Drawing.Size(192, 22);
            this.saveFiltersToolStripMenuItem2.Text = "Save filter collection";
            this.saveFiltersToolStripMenuItem2.Click += new System.EventHandler(this.saveFilters_AudioToolStripMenuItem_Click);
            // 
            // loadFilterCollectionToolStripMenuItem
            // 
            this.loadFilterCollectionToolStripMenuItem.Name = "loadFilterCollectionToolStripMenuItem";
            this.loadFilterCollectionToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.loadFilterCollectionToolStripMenuItem.Text = "Import filter collection";
            this.loadFilterCollectionToolStripMenuItem.Click += new System.EventHandler(this.importFilterAudioCollectionToolStripMenuItem1_Click);
            // 
            // motionSensorToolStripMenuItem
            // 
            this.motionSensorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adjustRangesToolStripMenuItem});
            this.motionSensorToolStripMenuItem.Name = "motionSensorToolStripMenuItem";
            this.motionSensorToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.motionSensorToolStripMenuItem.Text = "Motion sensor";
            // 
            // adjustRangesToolStripMenuItem
            // 
            this.adjustRangesToolStripMenuItem.Name = "adjustRangesToolStripMenuItem";
            this.adjustRangesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.adjustRangesToolStripMenuItem.Text = "Adjust ranges";
            this.adjustRangesToolStripMenuItem.Click += new System.EventHandler(this.adjustRangesToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.advancedSettingsToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 23);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // advancedSettingsToolStripMenuItem
            // 
            this.advancedSettingsToolStripMenuItem.Name = "advancedSettingsToolStripMenuItem";
            this.advancedSettingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.advancedSettingsToolStripMenuItem.Text = "Advanced settings";
            this.advancedSettingsToolStripMenuItem.Click += new System.EventHandler(this.advancedSettingsToolStripMenuItem_Click);
            // 
            // txtFiles
            // 
            this.txtFiles.Name = "txtFiles";
            this.txtFiles.Size = new System.Drawing.Size(600, 23);
            // Mono sizes the text box inside the item to its first text unless it has a minimum.
            this.txtFiles.TextBox.MinimumSize = new System.Drawing.Size(600, 0);
            this.txtFiles.Text = "Files: ";
            // 
            // DockPanel
            // 
            this.DockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DockPanel.Location = new System.Drawing.Point(0, 52);
            this.DockPanel.Name = "DockPanel";
            this.DockPanel.Size = new System.Drawing.Size(1033, 521);
            this.DockPanel.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstrip_RestoreView,
            this.toolStrip_Gridlines,
            this.toolStrip_Snapshot,
            this.toolStrip_ZoomAgnostic,
            this.toolStrip_CustomZoomIn,
            this.toolStrip_PlayAudioInView,
            this.toolStrip_StopAudioInView});
            this.toolStrip1.Location = new System.Drawing.Point(0, 27);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1033, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolstrip_RestoreView
            // 
            this.toolstrip_RestoreView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstrip_RestoreView.Image = ((System.Drawing.Image)(resources.GetObject("toolstrip_RestoreView.Image")));
            this.toolstrip_RestoreView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstrip_RestoreView.Name = "toolstrip_RestoreView";
            this.toolstrip_RestoreView.Size = new System.Drawing.Size(23, 22);
            this.toolstrip_RestoreView.Text = "Restore view";
            this.toolstrip_RestoreView.Click += new System.EventHandler(this.toolstrip_RestoreView_Click);
            // 
            // toolStrip_Gridlines
            // 
            this.toolStrip_Gridlines.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_Gridlines.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_Gridlines.Image")));
            this.toolStrip_Gridlines.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_Gridlines.Name = "toolStrip_Gridlines";
            this.toolStrip_Gridlines.Size = new System.Drawing.Size(23, 22);
            this.toolStrip_Gridlines.Text = "Gridlines";
            this.toolStrip_Gridlines.Click += new System.EventHandler(this.toolStrip_Gridlines_Click);
            // 
            // toolStrip_Snapshot
            // 
            this.toolStrip_Snapshot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_Snapshot.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_Snapshot.Image")));
            this.toolStrip_Snapshot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_Snapshot.Name = "toolStrip_Snapshot";
            this.toolStrip_Snapshot.Size = new System.Drawing.Size(23, 22);
            this.toolStrip_Snapshot.Text = "Take snapshot";
            this.toolStrip_Snapshot.Click += new System.EventHandler(this.toolStrip_Snapshot_Click);
            // 
            // toolStrip_ZoomAgnostic
            // 
            this.toolStrip_ZoomAgnostic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_ZoomAgnostic.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_ZoomAgnostic.Image")));
            this.toolStrip_ZoomAgnostic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_ZoomAgnostic.Name = "toolStrip_ZoomAgnostic";
            this.toolStrip_ZoomAgnostic.Size = new System.Drawing.Size(23, 22);
            this.toolStrip_ZoomAgnostic.Text = "Zoom in/out";
            this.toolStrip_ZoomAgnostic.Click += new System.EventHandler(this.toolStrip_ZoomAgnostic_Click);
            // 
            // toolStrip_CustomZoomIn
            // 
            this.toolStrip_CustomZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_CustomZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_CustomZoomIn.Image")));
            this.toolStrip_CustomZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_CustomZoomIn.Name = "toolStrip_CustomZoomIn";
            this.toolStrip_CustomZoomIn.Size = new System.Drawing.Size(23, 22);
            this.toolStrip_CustomZoomIn.Text = "Custom zoom in";
            this.toolStrip_CustomZoomIn.Click += new System.EventHandler(this.toolStrip_CustomZoomIn_Click);
            // 
            // toolStrip_PlayAudioInView
            // 
            this.toolStrip_PlayAudioInView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_PlayAudioInView.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_PlayAudioInView.Image")));
            this.toolStrip_PlayAudioInView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_PlayAudioInView.Name = "toolStrip_PlayAudioInView";
            this.toolStrip_PlayAudioInView.Size = new System.Drawing.Size(23, 22);
            this.toolStrip_PlayAudioInView.Text = "Play audio in view";
            this.toolStrip_PlayAudioInView.Click += new System.EventHandler(this.toolStrip_PlayAudioInView_Click);
            // 
            // toolStrip_StopAudioInView
            // 
            this.toolStrip_StopAudioInView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_StopAudioInView.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_StopAudioInView.Image")));
            this.toolStrip_StopAudioInView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_StopAudioInView.Name = "toolStrip_StopAudioInView";
            this.toolStrip_StopAudioInView.Size = new System.Drawing.Size(23, 22);
            this.toolStrip_StopAudioInView.Text = "Stop playing audio in view";
            this.toolStrip_StopAudioInView.Click += new System.EventHandler(this.toolStrip_StopAudioInView_Click);
            // 
            // multipleMagnetometerToolStripMenuItem
            // 
            this.multipleMagnetometerToolStripMenuItem.Name = "multipleMagnetometerToolStripMenuItem";
            this.multipleMagnetometerToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.multipleMagnetometerToolStripMenuItem.Text = "Multiple magnetometer";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1033, 573);
            this.Controls.Add(this.DockPanel);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "File Viewer Jalravio Technologies Ltd. v35";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadFilesToolStripMenuItem;
        private WeifenLuo.WinFormsUI.Docking.DockPanel DockPanel;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem channelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chooseChannelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem neuralToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filtersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectFiltersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spikeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filtersToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem selectFiltersToolStripMenuItem1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolstrip_RestoreView;
        private System.Windows.Forms.ToolStripMenuItem restoreViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStrip_Gridlines;
        private System.Windows.Forms.ToolStripButton toolStrip_Snapshot;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStrip_ZoomAgnostic;
        private System.Windows.Forms.ToolStripButton toolStrip_CustomZoomIn;
        private System.Windows.Forms.ToolStripButton toolStrip_PlayAudioInView;
        private System.Windows.Forms.ToolStripButton toolStrip_StopAudioInView;
        private System.Windows.Forms.ToolStripMenuItem audioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playSpeedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem xToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem xToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem motionSensorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adjustRangesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filtersToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem selectFiltersToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem displayFiltersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayFiltersToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem displayFiltersToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem saveFiltersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveFiltersToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveFiltersToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem importFilterCollectionToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem importFilterCollectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadFilterCollectionToolStripMenuItem;
        public System.Windows.Forms.ToolStripTextBox txtFiles;
        private System.Windows.Forms.ToolStripMenuItem multipleMagnetometerToolStripMenuItem;
    }
}
