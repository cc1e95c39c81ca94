/*
 * Plots a filter's magnitude response into a picture box that is repainted on each paint and on
 * resize. The constructor stores the dB array and the Nyquist frequency. The paint handler spaces
 * the samples evenly from 0 Hz at the left to Nyquist at the right, and maps dB to height between
 * a rounded top and a -100 dB floor.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FileViewer.Views
{
    /// <summary>
    /// The magnitude response of a filter in dB, from 0 Hz to the Nyquist frequency.
    /// </summary>
    public partial class FilterPlotView : Form
    {
        /// <summary>
        /// Values below this are drawn at the floor.
        /// </summary>
        private const float FloorDb = -100;
        private readonly double[] magnitudeDb;
        private readonly double nyquistFrequency;

        public FilterPlotView(string filterName, double[] magnitudeResponseDb, double nyquist)
        {
            InitializeComponent();
            Text = "Filter response: " + filterName;
            magnitudeDb = magnitudeResponseDb;
            nyquistFrequency = nyquist;
            plotView.Paint += PlotView_Paint;
            plotView.Resize += (sender, e) => plotView.Invalidate();
        }

        private void PlotView_Paint(object sender, PaintEventArgs e)
        {
            const int margin = 40;
            var area = new RectangleF(margin, 10, plotView.Width - margin - 10, plotView.Height - margin - 10);
            // The top is the maximum rounded up to a multiple of 10, never below 10: a maximum of
            // 3.2 gives 10, and 14 gives 20.
            var top = (float)Math.Max(10, Math.Ceiling(magnitudeDb.Max() / 10) * 10);
            // Linear map from top to floor: with a top of 10, 10 dB lands at area.Top and -45 dB
            // at mid-height.
            Func<double, float> toY = db => area.Top + (float)((top - Math.Max(db, FloorDb)) / (top - FloorDb)) * area.Height;
            // Grid lines run every 20 dB down from the top; with a top of 10 the lines fall at 10,
            // -10 … -90, and -100 gets a line only when top + 100 is a multiple of 20.
            for (var db = top; db >= FloorDb; db -= 20)
            {
                e.Graphics.DrawLine(Pens.LightGray, area.Left, toY(db), area.Right, toY(db));
                e.Graphics.DrawString(db + " dB", SystemFonts.DefaultFont, Brushes.Black, 0, toY(db) - 6);
            }
            for (int tick = 0; tick <= 4; tick++)
                e.Graphics.DrawString((nyquistFrequency * tick / 4).ToString("0") + " Hz", SystemFonts.DefaultFont, Brushes.Black,
                    area.Left + tick * area.Width / 4 - 20, area.Bottom + 5);
            // Sample i sits at i/(Length-1) of the width, so the first sample falls at 0 Hz and
            // the last at Nyquist.
            var points = magnitudeDb.Select((db, i) => new PointF(area.Left + i * area.Width / (magnitudeDb.Length - 1), toY(db))).ToArray();
            e.Graphics.DrawLines(Pens.Blue, points);
        }
    }
}
