using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using FileViewer.ViewerTools;
using WeifenLuo.WinFormsUI.Docking;

namespace FileViewer.Views
{
    /// <summary>
    /// A docked viewer: the data view with a time axis below it and a value axis on its left. It
    /// draws grid lines on request, reports wheel turns and drags across the data view, and can be
    /// docked again where it first opened, or saved as a PNG.
    /// </summary>
    public partial class Viewer : DockContent, IViewerClass
    {
        private const int MinimumDragInPixels = 4;
        private int? dragStartX;
        private int dragEndX;

        public PictureBox XAxisView { get => xAxisView; set => xAxisView = value; }
        public PictureBox YAxisView { get => yAxisView; set => yAxisView = value; }
        public PictureBox MainView { get => mainView; set => mainView = value; }
        public VScrollBar VScrollBar { get => vScrollBar; set => vScrollBar = value; }
        public XAxis XAxis { get; set; } = new XAxis();
        public YAxis YAxis { get; set; } = new YAxisValues(5);

        /// <summary>
        /// Where the viewer opens, and where Restore view docks it again.
        /// </summary>
        public DockState DefaultDockState { get; set; } = DockState.Document;
        public bool Gridlines { get; set; }

        /// <summary>
        /// Raised by a wheel turn over the viewer, and by a drag across the data view.
        /// </summary>
        public event ScrollMouseEventHandler ScrollZoom;
        public event ClickDragMouseEventHandler ClickDrag;

        public Viewer()
        {
            InitializeComponent();
        }

        public Viewer(string title) : this()
        {
            Text = title;
        }

        public virtual void MainView_Paint(object sender, PaintEventArgs e)
        {
            var area = MainView.ClientRectangle;
            if (Gridlines)
            {
                using (var pen = new Pen(Color.LightGray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
                {
                    foreach (var (_, fraction) in XAxis.Labels)
                        e.Graphics.DrawLine(pen, fraction * (area.Width - 1), 0, fraction * (area.Width - 1), area.Height);
                    foreach (var (_, fraction) in YAxis.Labels)
                        e.Graphics.DrawLine(pen, 0, fraction * (area.Height - 1), area.Width, fraction * (area.Height - 1));
                }
            }
            DrawData(e.Graphics, area);
            if (dragStartX.HasValue)
                using (var brush = new SolidBrush(Color.FromArgb(60, Color.SteelBlue)))
                    e.Graphics.FillRectangle(brush, Math.Min(dragStartX.Value, dragEndX), 0, Math.Abs(dragEndX - dragStartX.Value), area.Height);
        }

        public void XAxisView_Paint(object sender, PaintEventArgs e) => XAxis.Draw(e.Graphics, MainView.Left, MainView.Right, XAxisView.Height);

        public virtual void YAxisView_Paint(object sender, PaintEventArgs e) => YAxis?.Draw(e.Graphics, YAxisView.Width, YAxisView.Height);

        /// <summary>
        /// Draws the data into the data view.
        /// </summary>
        protected virtual void DrawData(Graphics graphics, Rectangle area) { }

        /// <summary>
        /// Draws count values spread evenly across the width: the lowest and highest value of each
        /// pixel column, so any number of points costs one line a column.
        /// </summary>
        protected static void DrawTrace(Graphics graphics, Pen pen, IList<float> data, int count, float width, Func<float, float> toY)
        {
            if (count <= 0 || width <= 0) return;
            var columns = (int)Math.Ceiling(width);
            var previous = PointF.Empty;
            for (int column = 0; column < columns; column++)
            {
                int first = (int)((long)column * data.Count / columns), last = (int)((long)(column + 1) * data.Count / columns);
                if (first >= count) break;
                last = Math.Min(Math.Max(last, first + 1), count);
                float min = float.MaxValue, max = float.MinValue;
                for (int i = first; i < last; i++)
                {
                    min = Math.Min(min, data[i]);
                    max = Math.Max(max, data[i]);
                }
                var x = column * width / columns;
                if (column > 0) graphics.DrawLine(pen, previous, new PointF(x, toY(data[first])));
                graphics.DrawLine(pen, x, toY(min), x, toY(max) + 0.5f);
                previous = new PointF(x, toY(data[last - 1]));
            }
        }

        /// <summary>
        /// Draws a trace a band for the bands of stacked plots, each from -range to range; a band
        /// with a range of 0 is not drawn.
        /// </summary>
        protected static void DrawBands(Graphics graphics, Rectangle area, IList<float[]> traces, int count, IList<float> rangeOfTrace, IList<int> bandOfTrace, int numberOfBands)
        {
            var colors = new[] { Color.Red, Color.Green, Color.Blue };
            var bandHeight = area.Height / (float)Math.Max(numberOfBands, 1);
            for (int trace = 0; trace < traces.Count; trace++)
            {
                if (rangeOfTrace[trace] <= 0 || bandOfTrace[trace] < 0) continue;
                var top = bandOfTrace[trace] * bandHeight;
                var range = rangeOfTrace[trace];
                using (var pen = new Pen(colors[trace % colors.Length]))
                    DrawTrace(graphics, pen, traces[trace], count, area.Width, value => top + (range - Math.Max(-range, Math.Min(range, value))) / (2 * range) * (bandHeight - 1));
            }
        }

        /// <summary>
        /// Labels each band of stacked plots with its name and range, leaving out a label that would run into one drawn before;
        /// the names are drawn first.
        /// </summary>
        protected void DrawBandLabels(Graphics graphics, IList<string> names, IList<float> ranges)
        {
            var bandHeight = YAxisView.Height / (float)Math.Max(names.Count, 1);
            var drawn = new List<(float Top, float Bottom)>();
            void DrawLabel(string label, float top)
            {
                var bottom = top + graphics.MeasureString(label, SystemFonts.DefaultFont).Height;
                if (drawn.Exists(other => top < other.Bottom && other.Top < bottom)) return;
                graphics.DrawString(label, SystemFonts.DefaultFont, Brushes.Black, 2, top);
                drawn.Add((top, bottom));
            }
            for (int band = 0; band < names.Count; band++)
                DrawLabel(names[band], (band + 0.5f) * bandHeight - 6);
            for (int band = 0; band < names.Count; band++)
            {
                DrawLabel(ranges[band].ToString("0.##"), band * bandHeight);
                DrawLabel((-ranges[band]).ToString("0.##"), (band + 1) * bandHeight - 14);
                graphics.DrawLine(Pens.Gray, 0, (band + 1) * bandHeight - 1, YAxisView.Width, (band + 1) * bandHeight - 1);
            }
        }

        /// <summary>
        /// Draws a line through values at times in ms from the start of the window.
        /// </summary>
        protected static void DrawTimedTrace(Graphics graphics, Pen pen, Rectangle area, IList<uint> timestamps, IList<float> values, float timeSpanInMs, YAxis yAxis)
        {
            var points = Enumerable.Range(0, Math.Min(timestamps.Count, values.Count))
                .Select(i => new PointF(timestamps[i] / timeSpanInMs * area.Width, yAxis.ToFraction(values[i]) * (area.Height - 1))).ToArray();
            if (points.Length > 1) graphics.DrawLines(pen, points);
        }

        /// <summary>
        /// Docks the viewer again where it first opened, after it was closed or moved.
        /// </summary>
        public void RestoreView(DockPanel dockPanel)
        {
            Show(dockPanel, DefaultDockState);
        }

        /// <summary>
        /// Asks where to save the viewer as a PNG.
        /// </summary>
        public void TakeSnapshot()
        {
            using (var dialog = new SaveFileDialog { Filter = "PNG image|*.png", FileName = Text + ".png" })
                if (dialog.ShowDialog() == DialogResult.OK)
                    SaveSnapshot(dialog.FileName);
        }

        /// <summary>
        /// Saves the data view with its axes as a PNG.
        /// </summary>
        public void SaveSnapshot(string fileName)
        {
            using (var bitmap = new Bitmap(Math.Max(ClientSize.Width, 1), Math.Max(ClientSize.Height, 1)))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                var paints = new (Control View, PaintEventHandler Paint)[] { (MainView, MainView_Paint), (XAxisView, XAxisView_Paint), (YAxisView, YAxisView_Paint) };
                foreach (var (view, paint) in paints)
                {
                    graphics.ResetTransform();
                    graphics.TranslateTransform(view.Left, view.Top);
                    graphics.SetClip(new Rectangle(0, 0, view.Width, view.Height));
                    paint(view, new PaintEventArgs(graphics, view.ClientRectangle));
                }
                bitmap.Save(fileName, ImageFormat.Png);
            }
        }

        /// <summary>
        /// Redraws the data view and both axes.
        /// </summary>
        public void RedrawAll()
        {
            MainView.Invalidate();
            XAxisView.Invalidate();
            YAxisView.Invalidate();
        }

        private void Viewer_MouseWheel(object sender, MouseEventArgs e) => ScrollZoom?.Invoke(this, new ScrollMouseEventArgs(e.Delta));

        private void MainView_MouseDown(object sender, MouseEventArgs e)
        {
            Activate();
            Focus();
            if (e.Button == MouseButtons.Left) dragStartX = dragEndX = e.X;
        }

        private void MainView_MouseMove(object sender, MouseEventArgs e)
        {
            if (!dragStartX.HasValue) return;
            dragEndX = Math.Min(Math.Max(e.X, 0), MainView.Width);
            MainView.Invalidate();
        }

        private void MainView_MouseUp(object sender, MouseEventArgs e)
        {
            if (!dragStartX.HasValue) return;
            var start = dragStartX.Value;
            dragStartX = null;
            MainView.Invalidate();
            var end = Math.Min(Math.Max(e.X, 0), MainView.Width);
            if (Math.Abs(end - start) >= MinimumDragInPixels && MainView.Width > 0)
                ClickDrag?.Invoke(this, new ClickDragMouseEventArgs(Math.Min(start, end) / (float)MainView.Width, Math.Max(start, end) / (float)MainView.Width));
        }

        private void MainView_Resize(object sender, EventArgs e) => RedrawAll();
    }
}
