using System.Windows.Forms;
using FileViewer.ViewerTools;

namespace FileViewer.Views
{
    /// <summary>
    /// Defines the controls and methods needed to specify a viewer.
    /// </summary>
    interface IViewerClass
    {
        /// <summary>
        /// X-Axis user control
        /// </summary>
        PictureBox XAxisView {get;set;}
        
        /// <summary>
        /// Y-Axis user control
        /// </summary>
        PictureBox YAxisView {get;set;}
        
        /// <summary>
        /// Main data view
        /// </summary>
        PictureBox MainView {get;set;}
        
        /// <summary>
        /// X-Axis object that determines axis plotting procedure.
        /// </summary>
        // ReSharper disable once IdentifierTypo
        XAxis XAxis{get;set;}
        
        /// <summary>
        /// Y-Axis object that determines axis plotting procedure.
        /// </summary>
        // ReSharper disable once IdentifierTypo
        YAxis YAxis{get;set;}
        
        /// <summary>
        /// Attaches Paint custom method to newly created MainView
        /// </summary>
        void MainView_Paint (object sender, PaintEventArgs e);
        
        /// <summary>
        /// Attaches Paint custom method to newly created XAxis view
        /// </summary>
        void XAxisView_Paint (object sender, PaintEventArgs e);
        
        /// <summary>
        /// Attaches Paint custom method to newly created YAxis view
        /// </summary>
        void YAxisView_Paint (object sender, PaintEventArgs e); 

        /// <summary>
        /// Redraws the viewer and its axes.
        /// </summary>
        void Refresh();
    }
}
