namespace FileViewer.Views
{
    partial class FilterPlotView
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
            this.plotView = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.plotView)).BeginInit();
            this.SuspendLayout();
            // 
            // plotView
            // 
            this.plotView.BackColor = System.Drawing.Color.White;
            this.plotView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotView.Name = "plotView";
            // 
            // FilterPlotView
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.plotView);
            this.Name = "FilterPlotView";
            ((System.ComponentModel.ISupportInitialize)(this.plotView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox plotView;
    }
}
