namespace FileViewer.Views.SettingsForms
{
    partial class SpikeParametersView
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
            this.labelNumPreSpike = new System.Windows.Forms.Label();
            this.numPreSpike = new System.Windows.Forms.NumericUpDown();
            this.labelNumPostSpike = new System.Windows.Forms.Label();
            this.numPostSpike = new System.Windows.Forms.NumericUpDown();
            this.labelNumHysteresis = new System.Windows.Forms.Label();
            this.numHysteresis = new System.Windows.Forms.NumericUpDown();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNumPreSpike
            // 
            this.labelNumPreSpike.Location = new System.Drawing.Point(12, 15);
            this.labelNumPreSpike.Name = "labelNumPreSpike";
            this.labelNumPreSpike.Size = new System.Drawing.Size(130, 22);
            this.labelNumPreSpike.Text = "Pre-spike (ms)";
            this.Controls.Add(this.labelNumPreSpike);
            // 
            // numPreSpike
            // 
            this.numPreSpike.Location = new System.Drawing.Point(150, 12);
            this.numPreSpike.Name = "numPreSpike";
            this.numPreSpike.Size = new System.Drawing.Size(130, 22);
            this.numPreSpike.Minimum = new decimal(-100);
            this.numPreSpike.Maximum = new decimal(100);
            this.Controls.Add(this.numPreSpike);
            // 
            // labelNumPostSpike
            // 
            this.labelNumPostSpike.Location = new System.Drawing.Point(12, 45);
            this.labelNumPostSpike.Name = "labelNumPostSpike";
            this.labelNumPostSpike.Size = new System.Drawing.Size(130, 22);
            this.labelNumPostSpike.Text = "Post-spike (ms)";
            this.Controls.Add(this.labelNumPostSpike);
            // 
            // numPostSpike
            // 
            this.numPostSpike.Location = new System.Drawing.Point(150, 42);
            this.numPostSpike.Name = "numPostSpike";
            this.numPostSpike.Size = new System.Drawing.Size(130, 22);
            this.numPostSpike.Minimum = new decimal(-100);
            this.numPostSpike.Maximum = new decimal(100);
            this.Controls.Add(this.numPostSpike);
            // 
            // labelNumHysteresis
            // 
            this.labelNumHysteresis.Location = new System.Drawing.Point(12, 75);
            this.labelNumHysteresis.Name = "labelNumHysteresis";
            this.labelNumHysteresis.Size = new System.Drawing.Size(130, 22);
            this.labelNumHysteresis.Text = "Hysteresis (uV)";
            this.Controls.Add(this.labelNumHysteresis);
            // 
            // numHysteresis
            // 
            this.numHysteresis.Location = new System.Drawing.Point(150, 72);
            this.numHysteresis.Name = "numHysteresis";
            this.numHysteresis.Size = new System.Drawing.Size(130, 22);
            this.numHysteresis.Minimum = new decimal(-1000);
            this.numHysteresis.Maximum = new decimal(1000);
            this.numHysteresis.DecimalPlaces = 1;
            this.Controls.Add(this.numHysteresis);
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
            // SpikeParametersView
            // 
            this.ClientSize = new System.Drawing.Size(300, 144);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpikeParametersView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Spike settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelNumPreSpike;
        private System.Windows.Forms.NumericUpDown numPreSpike;
        private System.Windows.Forms.Label labelNumPostSpike;
        private System.Windows.Forms.NumericUpDown numPostSpike;
        private System.Windows.Forms.Label labelNumHysteresis;
        private System.Windows.Forms.NumericUpDown numHysteresis;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
    }
}
