namespace FileViewer.Views.SettingsForms
{
    partial class FilterParameterForm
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
            this.labelTxtFilterName = new System.Windows.Forms.Label();
            this.txtFilterName = new System.Windows.Forms.TextBox();
            this.labelCmbFilterType = new System.Windows.Forms.Label();
            this.cmbFilterType = new System.Windows.Forms.ComboBox();
            this.labelCmbPassType = new System.Windows.Forms.Label();
            this.cmbPassType = new System.Windows.Forms.ComboBox();
            this.labelCmbOrder = new System.Windows.Forms.Label();
            this.cmbOrder = new System.Windows.Forms.ComboBox();
            this.labelTxtCutoffFrequency = new System.Windows.Forms.Label();
            this.txtCutoffFrequency = new System.Windows.Forms.TextBox();
            this.labelTxtCenterFrequency = new System.Windows.Forms.Label();
            this.txtCenterFrequency = new System.Windows.Forms.TextBox();
            this.labelTxtBandwidth = new System.Windows.Forms.Label();
            this.txtBandwidth = new System.Windows.Forms.TextBox();
            this.labelTxtPassBandRipple = new System.Windows.Forms.Label();
            this.txtPassBandRipple = new System.Windows.Forms.TextBox();
            this.labelTxtStopBandAttenuation = new System.Windows.Forms.Label();
            this.txtStopBandAttenuation = new System.Windows.Forms.TextBox();
            this.labelTxtRollOff = new System.Windows.Forms.Label();
            this.txtRollOff = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnPlot = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTxtFilterName
            // 
            this.labelTxtFilterName.Location = new System.Drawing.Point(12, 15);
            this.labelTxtFilterName.Name = "labelTxtFilterName";
            this.labelTxtFilterName.Size = new System.Drawing.Size(130, 22);
            this.labelTxtFilterName.Text = "Name";
            this.Controls.Add(this.labelTxtFilterName);
            // 
            // txtFilterName
            // 
            this.txtFilterName.Location = new System.Drawing.Point(150, 12);
            this.txtFilterName.Name = "txtFilterName";
            this.txtFilterName.Size = new System.Drawing.Size(130, 22);
            this.Controls.Add(this.txtFilterName);
            // 
            // labelCmbFilterType
            // 
            this.labelCmbFilterType.Location = new System.Drawing.Point(12, 45);
            this.labelCmbFilterType.Name = "labelCmbFilterType";
            this.labelCmbFilterType.Size = new System.Drawing.Size(130, 22);
            this.labelCmbFilterType.Text = "Filter type";
            this.Controls.Add(this.labelCmbFilterType);
            // 
            // cmbFilterType
            // 
            this.cmbFilterType.Location = new System.Drawing.Point(150, 42);
            this.cmbFilterType.Name = "cmbFilterType";
            this.cmbFilterType.Size = new System.Drawing.Size(130, 22);
            this.cmbFilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.cmbFilterType);
            // 
            // labelCmbPassType
            // 
            this.labelCmbPassType.Location = new System.Drawing.Point(12, 75);
            this.labelCmbPassType.Name = "labelCmbPassType";
            this.labelCmbPassType.Size = new System.Drawing.Size(130, 22);
            this.labelCmbPassType.Text = "Pass type";
            this.Controls.Add(this.labelCmbPassType);
            // 
            // cmbPassType
            // 
            this.cmbPassType.Location = new System.Drawing.Point(150, 72);
            this.cmbPassType.Name = "cmbPassType";
            this.cmbPassType.Size = new System.Drawing.Size(130, 22);
            this.cmbPassType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.cmbPassType);
            // 
            // labelCmbOrder
            // 
            this.labelCmbOrder.Location = new System.Drawing.Point(12, 105);
            this.labelCmbOrder.Name = "labelCmbOrder";
            this.labelCmbOrder.Size = new System.Drawing.Size(130, 22);
            this.labelCmbOrder.Text = "Order";
            this.Controls.Add(this.labelCmbOrder);
            // 
            // cmbOrder
            // 
            this.cmbOrder.Location = new System.Drawing.Point(150, 102);
            this.cmbOrder.Name = "cmbOrder";
            this.cmbOrder.Size = new System.Drawing.Size(130, 22);
            this.cmbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.cmbOrder);
            // 
            // labelTxtCutoffFrequency
            // 
            this.labelTxtCutoffFrequency.Location = new System.Drawing.Point(12, 135);
            this.labelTxtCutoffFrequency.Name = "labelTxtCutoffFrequency";
            this.labelTxtCutoffFrequency.Size = new System.Drawing.Size(130, 22);
            this.labelTxtCutoffFrequency.Text = "Cutoff frequency (Hz)";
            this.Controls.Add(this.labelTxtCutoffFrequency);
            // 
            // txtCutoffFrequency
            // 
            this.txtCutoffFrequency.Location = new System.Drawing.Point(150, 132);
            this.txtCutoffFrequency.Name = "txtCutoffFrequency";
            this.txtCutoffFrequency.Size = new System.Drawing.Size(130, 22);
            this.Controls.Add(this.txtCutoffFrequency);
            // 
            // labelTxtCenterFrequency
            // 
            this.labelTxtCenterFrequency.Location = new System.Drawing.Point(12, 165);
            this.labelTxtCenterFrequency.Name = "labelTxtCenterFrequency";
            this.labelTxtCenterFrequency.Size = new System.Drawing.Size(130, 22);
            this.labelTxtCenterFrequency.Text = "Center frequency (Hz)";
            this.Controls.Add(this.labelTxtCenterFrequency);
            // 
            // txtCenterFrequency
            // 
            this.txtCenterFrequency.Location = new System.Drawing.Point(150, 162);
            this.txtCenterFrequency.Name = "txtCenterFrequency";
            this.txtCenterFrequency.Size = new System.Drawing.Size(130, 22);
            this.Controls.Add(this.txtCenterFrequency);
            // 
            // labelTxtBandwidth
            // 
            this.labelTxtBandwidth.Location = new System.Drawing.Point(12, 195);
            this.labelTxtBandwidth.Name = "labelTxtBandwidth";
            this.labelTxtBandwidth.Size = new System.Drawing.Size(130, 22);
            this.labelTxtBandwidth.Text = "Bandwidth (Hz)";
            this.Controls.Add(this.labelTxtBandwidth);
            // 
            // txtBandwidth
            // 
            this.txtBandwidth.Location = new System.Drawing.Point(150, 192);
            this.txtBandwidth.Name = "txtBandwidth";
            this.txtBandwidth.Size = new System.Drawing.Size(130, 22);
            this.Controls.Add(this.txtBandwidth);
            // 
            // labelTxtPassBandRipple
            // 
            this.labelTxtPassBandRipple.Location = new System.Drawing.Point(12, 225);
            this.labelTxtPassBandRipple.Name = "labelTxtPassBandRipple";
            this.labelTxtPassBandRipple.Size = new System.Drawing.Size(130, 22);
            this.labelTxtPassBandRipple.Text = "Pass band ripple (dB)";
            this.Controls.Add(this.labelTxtPassBandRipple);
            // 
            // txtPassBandRipple
            // 
            this.txtPassBandRipple.Location = new System.Drawing.Point(150, 222);
            this.txtPassBandRipple.Name = "txtPassBandRipple";
            this.txtPassBandRipple.Size = new System.Drawing.Size(130, 22);
            this.Controls.Add(this.txtPassBandRipple);
            // 
            // labelTxtStopBandAttenuation
            // 
            this.labelTxtStopBandAttenuation.Location = new System.Drawing.Point(12, 255);
            this.labelTxtStopBandAttenuation.Name = "labelTxtStopBandAttenuation";
            this.labelTxtStopBandAttenuation.Size = new System.Drawing.Size(130, 22);
            this.labelTxtStopBandAttenuation.Text = "Stop band attenuation (dB)";
            this.Controls.Add(this.labelTxtStopBandAttenuation);
            // 
            // txtStopBandAttenuation
            // 
            this.txtStopBandAttenuation.Location = new System.Drawing.Point(150, 252);
            this.txtStopBandAttenuation.Name = "txtStopBandAttenuation";
            this.txtStopBandAttenuation.Size = new System.Drawing.Size(130, 22);
            this.Controls.Add(this.txtStopBandAttenuation);
            // 
            // labelTxtRollOff
            // 
            this.labelTxtRollOff.Location = new System.Drawing.Point(12, 285);
            this.labelTxtRollOff.Name = "labelTxtRollOff";
            this.labelTxtRollOff.Size = new System.Drawing.Size(130, 22);
            this.labelTxtRollOff.Text = "Roll off (dB)";
            this.Controls.Add(this.labelTxtRollOff);
            // 
            // txtRollOff
            // 
            this.txtRollOff.Location = new System.Drawing.Point(150, 282);
            this.txtRollOff.Name = "txtRollOff";
            this.txtRollOff.Size = new System.Drawing.Size(130, 22);
            this.Controls.Add(this.txtRollOff);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 316);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 26);
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btnAdd);
            // 
            // btnPlot
            // 
            this.btnPlot.Location = new System.Drawing.Point(100, 316);
            this.btnPlot.Name = "btnPlot";
            this.btnPlot.Size = new System.Drawing.Size(80, 26);
            this.btnPlot.Text = "Plot";
            this.btnPlot.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btnPlot);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(188, 316);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btnClose);
            // 
            // FilterParameterForm
            // 
            this.ClientSize = new System.Drawing.Size(300, 354);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterParameterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom filter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTxtFilterName;
        private System.Windows.Forms.TextBox txtFilterName;
        private System.Windows.Forms.Label labelCmbFilterType;
        private System.Windows.Forms.ComboBox cmbFilterType;
        private System.Windows.Forms.Label labelCmbPassType;
        private System.Windows.Forms.ComboBox cmbPassType;
        private System.Windows.Forms.Label labelCmbOrder;
        private System.Windows.Forms.ComboBox cmbOrder;
        private System.Windows.Forms.Label labelTxtCutoffFrequency;
        private System.Windows.Forms.TextBox txtCutoffFrequency;
        private System.Windows.Forms.Label labelTxtCenterFrequency;
        private System.Windows.Forms.TextBox txtCenterFrequency;
        private System.Windows.Forms.Label labelTxtBandwidth;
        private System.Windows.Forms.TextBox txtBandwidth;
        private System.Windows.Forms.Label labelTxtPassBandRipple;
        private System.Windows.Forms.TextBox txtPassBandRipple;
        private System.Windows.Forms.Label labelTxtStopBandAttenuation;
        private System.Windows.Forms.TextBox txtStopBandAttenuation;
        private System.Windows.Forms.Label labelTxtRollOff;
        private System.Windows.Forms.TextBox txtRollOff;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnPlot;
        private System.Windows.Forms.Button btnClose;
    }
}
