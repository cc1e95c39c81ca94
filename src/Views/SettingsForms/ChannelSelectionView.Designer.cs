namespace FileViewer.Views.SettingsForms
{
    partial class ChannelSelectionView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.chkChannels = new System.Windows.Forms.CheckedListBox();
            this.labelNumChannelsInView = new System.Windows.Forms.Label();
            this.numChannelsInView = new System.Windows.Forms.NumericUpDown();
            this.btnColour = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkChannels
            // 
            this.chkChannels.Location = new System.Drawing.Point(12, 12);
            this.chkChannels.Name = "chkChannels";
            this.chkChannels.Size = new System.Drawing.Size(268, 200);
            this.chkChannels.CheckOnClick = true;
            this.Controls.Add(this.chkChannels);
            // 
            // labelNumChannelsInView
            // 
            this.labelNumChannelsInView.Location = new System.Drawing.Point(12, 223);
            this.labelNumChannelsInView.Name = "labelNumChannelsInView";
            this.labelNumChannelsInView.Size = new System.Drawing.Size(130, 22);
            this.labelNumChannelsInView.Text = "Channels in view";
            this.Controls.Add(this.labelNumChannelsInView);
            // 
            // numChannelsInView
            // 
            this.numChannelsInView.Location = new System.Drawing.Point(150, 220);
            this.numChannelsInView.Name = "numChannelsInView";
            this.numChannelsInView.Size = new System.Drawing.Size(130, 22);
            this.numChannelsInView.Minimum = new decimal(1);
            this.numChannelsInView.Maximum = new decimal(128);
            this.Controls.Add(this.numChannelsInView);
            // 
            // btnColour
            // 
            this.btnColour.Location = new System.Drawing.Point(12, 254);
            this.btnColour.Name = "btnColour";
            this.btnColour.Size = new System.Drawing.Size(80, 26);
            this.btnColour.Text = "Colour...";
            this.btnColour.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btnColour);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(100, 254);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 26);
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btnApply);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(188, 254);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btnClose);
            // 
            // ChannelSelectionView
            // 
            this.ClientSize = new System.Drawing.Size(300, 292);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChannelSelectionView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose channels";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckedListBox chkChannels;
        private System.Windows.Forms.Label labelNumChannelsInView;
        private System.Windows.Forms.NumericUpDown numChannelsInView;
        private System.Windows.Forms.Button btnColour;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
    }
}
