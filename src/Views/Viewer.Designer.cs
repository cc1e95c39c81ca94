namespace FileViewer.Views
{
    partial class Viewer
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
            this.mainView = new System.Windows.Forms.PictureBox();
            this.xAxisView = new System.Windows.Forms.PictureBox();
            this.yAxisView = new System.Windows.Forms.PictureBox();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xAxisView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yAxisView)).BeginInit();
            this.SuspendLayout();
            // 
            // mainView
            // 
            this.mainView.BackColor = System.Drawing.Color.White;
            this.mainView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainView.Name = "mainView";
            this.mainView.Paint += new System.Windows.Forms.PaintEventHandler(this.MainView_Paint);
            this.mainView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainView_MouseDown);
            this.mainView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainView_MouseMove);
            this.mainView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainView_MouseUp);
            this.mainView.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Viewer_MouseWheel);
            this.mainView.Resize += new System.EventHandler(this.MainView_Resize);
            // 
            // xAxisView
            // 
            this.xAxisView.BackColor = System.Drawing.Color.White;
            this.xAxisView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xAxisView.Height = 24;
            this.xAxisView.Name = "xAxisView";
            this.xAxisView.Paint += new System.Windows.Forms.PaintEventHandler(this.XAxisView_Paint);
            // 
            // yAxisView
            // 
            this.yAxisView.BackColor = System.Drawing.Color.White;
            this.yAxisView.Dock = System.Windows.Forms.DockStyle.Left;
            this.yAxisView.Width = 60;
            this.yAxisView.Name = "yAxisView";
            this.yAxisView.Paint += new System.Windows.Forms.PaintEventHandler(this.YAxisView_Paint);
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Visible = false;
            // 
            // Viewer
            // 
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.mainView);
            this.Controls.Add(this.yAxisView);
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.xAxisView);
            this.HideOnClose = true;
            this.Name = "Viewer";
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Viewer_MouseWheel);
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xAxisView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yAxisView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox mainView;
        private System.Windows.Forms.PictureBox xAxisView;
        private System.Windows.Forms.PictureBox yAxisView;
        private System.Windows.Forms.VScrollBar vScrollBar;
    }
}
