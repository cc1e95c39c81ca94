namespace FileViewer.Views.SettingsForms
{
    partial class MultipleFilterSelection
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
            this.labelCmbFilter1 = new System.Windows.Forms.Label();
            this.cmbFilter1 = new System.Windows.Forms.ComboBox();
            this.labelCmbFilter2 = new System.Windows.Forms.Label();
            this.cmbFilter2 = new System.Windows.Forms.ComboBox();
            this.labelCmbFilter3 = new System.Windows.Forms.Label();
            this.cmbFilter3 = new System.Windows.Forms.ComboBox();
            this.btnCustom = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelCmbFilter1
            // 
            this.labelCmbFilter1.Location = new System.Drawing.Point(12, 15);
            this.labelCmbFilter1.Name = "labelCmbFilter1";
            this.labelCmbFilter1.Size = new System.Drawing.Size(130, 22);
            this.labelCmbFilter1.Text = "First filter";
            this.Controls.Add(this.labelCmbFilter1);
            // 
            // cmbFilter1
            // 
            this.cmbFilter1.Location = new System.Drawing.Point(150, 12);
            this.cmbFilter1.Name = "cmbFilter1";
            this.cmbFilter1.Size = new System.Drawing.Size(130, 22);
            this.cmbFilter1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.cmbFilter1);
            // 
            // labelCmbFilter2
            // 
            this.labelCmbFilter2.Location = new System.Drawing.Point(12, 45);
            this.labelCmbFilter2.Name = "labelCmbFilter2";
            this.labelCmbFilter2.Size = new System.Drawing.Size(130, 22);
            this.labelCmbFilter2.Text = "Second filter";
            this.Controls.Add(this.labelCmbFilter2);
            // 
            // cmbFilter2
            // 
            this.cmbFilter2.Location = new System.Drawing.Point(150, 42);
            this.cmbFilter2.Name = "cmbFilter2";
            this.cmbFilter2.Size = new System.Drawing.Size(130, 22);
            this.cmbFilter2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.cmbFilter2);
            // 
            // labelCmbFilter3
            // 
            this.labelCmbFilter3.Location = new System.Drawing.Point(12, 75);
            this.labelCmbFilter3.Name = "labelCmbFilter3";
            this.labelCmbFilter3.Size = new System.Drawing.Size(130, 22);
            this.labelCmbFilter3.Text = "Third filter";
            this.Controls.Add(this.labelCmbFilter3);
            // 
            // cmbFilter3
            // 
            this.cmbFilter3.Location = new System.Drawing.Point(150, 72);
            this.cmbFilter3.Name = "cmbFilter3";
            this.cmbFilter3.Size = new System.Drawing.Size(130, 22);
            this.cmbFilter3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.cmbFilter3);
            // 
            // btnCustom
            // 
            this.btnCustom.Location = new System.Drawing.Point(12, 106);
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Size = new System.Drawing.Size(80, 26);
            this.btnCustom.Text = "Custom...";
            this.btnCustom.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btnCustom);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(100, 106);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 26);
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btnApply);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(188, 106);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btnClose);
            // 
            // MultipleFilterSelection
            // 
            this.ClientSize = new System.Drawing.Size(300, 144);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultipleFilterSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select filters";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelCmbFilter1;
        private System.Windows.Forms.ComboBox cmbFilter1;
        private System.Windows.Forms.Label labelCmbFilter2;
        private System.Windows.Forms.ComboBox cmbFilter2;
        private System.Windows.Forms.Label labelCmbFilter3;
        private System.Windows.Forms.ComboBox cmbFilter3;
        private System.Windows.Forms.Button btnCustom;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
    }
}
