namespace FileViewer.Views.SettingsForms
{
    partial class MotionSensorRangeView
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
            this.labelTxtAccelerometerRange = new System.Windows.Forms.Label();
            this.txtAccelerometerRange = new System.Windows.Forms.TextBox();
            this.labelTxtGyroscopeRange = new System.Windows.Forms.Label();
            this.txtGyroscopeRange = new System.Windows.Forms.TextBox();
            this.labelTxtMagnetometerRange = new System.Windows.Forms.Label();
            this.txtMagnetometerRange = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTxtAccelerometerRange
            // 
            this.labelTxtAccelerometerRange.Location = new System.Drawing.Point(12, 15);
            this.labelTxtAccelerometerRange.Name = "labelTxtAccelerometerRange";
            this.labelTxtAccelerometerRange.Size = new System.Drawing.Size(130, 22);
            this.labelTxtAccelerometerRange.Text = "Accelerometer range";
            this.Controls.Add(this.labelTxtAccelerometerRange);
            // 
            // txtAccelerometerRange
            // 
            this.txtAccelerometerRange.Location = new System.Drawing.Point(150, 12);
            this.txtAccelerometerRange.Name = "txtAccelerometerRange";
            this.txtAccelerometerRange.Size = new System.Drawing.Size(130, 22);
            this.Controls.Add(this.txtAccelerometerRange);
            // 
            // labelTxtGyroscopeRange
            // 
            this.labelTxtGyroscopeRange.Location = new System.Drawing.Point(12, 45);
            this.labelTxtGyroscopeRange.Name = "labelTxtGyroscopeRange";
            this.labelTxtGyroscopeRange.Size = new System.Drawing.Size(130, 22);
            this.labelTxtGyroscopeRange.Text = "Gyroscope range";
            this.Controls.Add(this.labelTxtGyroscopeRange);
            // 
            // txtGyroscopeRange
            // 
            this.txtGyroscopeRange.Location = new System.Drawing.Point(150, 42);
            this.txtGyroscopeRange.Name = "txtGyroscopeRange";
            this.txtGyroscopeRange.Size = new System.Drawing.Size(130, 22);
            this.Controls.Add(this.txtGyroscopeRange);
            // 
            // labelTxtMagnetometerRange
            // 
            this.labelTxtMagnetometerRange.Location = new System.Drawing.Point(12, 75);
            this.labelTxtMagnetometerRange.Name = "labelTxtMagnetometerRange";
            this.labelTxtMagnetometerRange.Size = new System.Drawing.Size(130, 22);
            this.labelTxtMagnetometerRange.Text = "Magnetometer range";
            this.Controls.Add(this.labelTxtMagnetometerRange);
            // 
            // txtMagnetometerRange
            // 
            this.txtMagnetometerRange.Location = new System.Drawing.Point(150, 72);
            this.txtMagnetometerRange.Name = "txtMagnetometerRange";
            this.txtMagnetometerRange.Size = new System.Drawing.Size(130, 22);
            this.Controls.Add(this.txtMagnetometerRange);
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
            // MotionSensorRangeView
            // 
            this.ClientSize = new System.Drawing.Size(300, 144);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MotionSensorRangeView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Motion sensor ranges";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTxtAccelerometerRange;
        private System.Windows.Forms.TextBox txtAccelerometerRange;
        private System.Windows.Forms.Label labelTxtGyroscopeRange;
        private System.Windows.Forms.TextBox txtGyroscopeRange;
        private System.Windows.Forms.Label labelTxtMagnetometerRange;
        private System.Windows.Forms.TextBox txtMagnetometerRange;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
    }
}
