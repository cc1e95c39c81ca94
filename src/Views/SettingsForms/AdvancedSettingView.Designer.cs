namespace FileViewer.Views.SettingsForms
{
    partial class AdvancedSettingView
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
            this.labelNumContinuousBuffer = new System.Windows.Forms.Label();
            this.numContinuousBuffer = new System.Windows.Forms.NumericUpDown();
            this.labelNumSpikeBuffer = new System.Windows.Forms.Label();
            this.numSpikeBuffer = new System.Windows.Forms.NumericUpDown();
            this.labelNumAudioBuffer = new System.Windows.Forms.Label();
            this.numAudioBuffer = new System.Windows.Forms.NumericUpDown();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNumContinuousBuffer
            // 
            this.labelNumContinuousBuffer.Location = new System.Drawing.Point(12, 15);
            this.labelNumContinuousBuffer.Name = "labelNumContinuousBuffer";
            this.labelNumContinuousBuffer.Size = new System.Drawing.Size(130, 22);
            this.labelNumContinuousBuffer.Text = "Continuous buffer (points)";
            this.Controls.Add(this.labelNumContinuousBuffer);
            // 
            // numContinuousBuffer
            // 
            this.numContinuousBuffer.Location = new System.Drawing.Point(150, 12);
            this.numContinuousBuffer.Name = "numContinuousBuffer";
            this.numContinuousBuffer.Size = new System.Drawing.Size(130, 22);
            this.numContinuousBuffer.Minimum = new decimal(0);
            this.numContinuousBuffer.Maximum = new decimal(100000);
            this.Controls.Add(this.numContinuousBuffer);
            // 
            // labelNumSpikeBuffer
            // 
            this.labelNumSpikeBuffer.Location = new System.Drawing.Point(12, 45);
            this.labelNumSpikeBuffer.Name = "labelNumSpikeBuffer";
            this.labelNumSpikeBuffer.Size = new System.Drawing.Size(130, 22);
            this.labelNumSpikeBuffer.Text = "Spike buffer (points)";
            this.Controls.Add(this.labelNumSpikeBuffer);
            // 
            // numSpikeBuffer
            // 
            this.numSpikeBuffer.Location = new System.Drawing.Point(150, 42);
            this.numSpikeBuffer.Name = "numSpikeBuffer";
            this.numSpikeBuffer.Size = new System.Drawing.Size(130, 22);
            this.numSpikeBuffer.Minimum = new decimal(0);
            this.numSpikeBuffer.Maximum = new decimal(100000);
            this.Controls.Add(this.numSpikeBuffer);
            // 
            // labelNumAudioBuffer
            // 
            this.labelNumAudioBuffer.Location = new System.Drawing.Point(12, 75);
            this.labelNumAudioBuffer.Name = "labelNumAudioBuffer";
            this.labelNumAudioBuffer.Size = new System.Drawing.Size(130, 22);
            this.labelNumAudioBuffer.Text = "Audio buffer (points)";
            this.Controls.Add(this.labelNumAudioBuffer);
            // 
            // numAudioBuffer
            // 
            this.numAudioBuffer.Location = new System.Drawing.Point(150, 72);
            this.numAudioBuffer.Name = "numAudioBuffer";
            this.numAudioBuffer.Size = new System.Drawing.Size(130, 22);
            this.numAudioBuffer.Minimum = new decimal(0);
            this.numAudioBuffer.Maximum = new decimal(100000);
            this.Controls.Add(this.numAudioBuffer);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(12, 106);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 26);
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btnApply);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(100, 106);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btnClose);
            // 
            // AdvancedSettingView
            // 
            this.ClientSize = new System.Drawing.Size(300, 144);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedSettingView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelNumContinuousBuffer;
        private System.Windows.Forms.NumericUpDown numContinuousBuffer;
        private System.Windows.Forms.Label labelNumSpikeBuffer;
        private System.Windows.Forms.NumericUpDown numSpikeBuffer;
        private System.Windows.Forms.Label labelNumAudioBuffer;
        private System.Windows.Forms.NumericUpDown numAudioBuffer;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
    }
}
