using System;
using System.Collections.Generic;
using System.Drawing;
using FileViewer.Models;
using FileViewer.ViewerTools;

namespace FileViewer.Views
{
    /// <summary>
    /// The waveforms of the spikes of each channel in view overlaid in a cell of their own, with the
    /// threshold drawn across each cell. The cells stand in a square grid, filled row by row, and
    /// the axes repeat the spike window once a column and the voltage range once a row.
    /// </summary>
    public class SpikeShapeViewer : ChannelViewer, ISpikeShapeView
    {
        private List<List<Spike>> spikes = new List<List<Spike>>();
        private double thresholdInUV;

        public Action<object, EventArgs> OnFormResize { get; set; }

        private int Columns => (int)Math.Ceiling(Math.Sqrt(ListOfChannelsInView.Count));
        private int Rows => (int)Math.Ceiling(ListOfChannelsInView.Count / (float)Math.Max(Columns, 1));

        public SpikeShapeViewer() : base("Spike shapes")
        {
            Resize += (sender, e) => OnFormResize?.Invoke(sender, e);
        }

        /// <summary>
        /// Takes the spikes, the voltage range in uV and the threshold in uV.
        /// </summary>
        public void UpdateDataInView(List<List<Spike>> neuralSpikes, float maxVoltage, double threshold)
        {
            spikes = neuralSpikes;
            thresholdInUV = threshold;
            YAxis.UpdateYAxis(maxVoltage, YAxisView.Width, YAxisView.Height, 0);
            ((YAxisValues)YAxis).Rows = Math.Max(Rows, 1);
            XAxis.Columns = Math.Max(Columns, 1);
            RedrawAll();
        }

        protected override void DrawData(Graphics graphics, Rectangle area)
        {
            var columns = Columns;
            if (columns == 0) return;
            var rows = Rows;
            var cell = new SizeF(area.Width / (float)columns, area.Height / (float)rows);
            for (int index = 0; index < ListOfChannelsInView.Count; index++)
            {
                var channel = ListOfChannelsInView[index];
                var origin = new PointF(index % columns * cell.Width, index / columns * cell.Height);
                graphics.DrawRectangle(Pens.LightGray, origin.X, origin.Y, cell.Width - 1, cell.Height - 1);
                graphics.DrawString("Ch " + channel, SystemFonts.DefaultFont, Brushes.Black, origin);
                // What lies past the voltage range is cut off at the cell's edge.
                var state = graphics.Save();
                graphics.IntersectClip(new RectangleF(origin, cell));
                var thresholdY = origin.Y + YAxis.ToFraction((float)thresholdInUV) * cell.Height;
                graphics.DrawLine(Pens.Red, origin.X, thresholdY, origin.X + cell.Width, thresholdY);
                if (channel - 1 < spikes.Count)
                    using (var pen = new Pen(ChannelColor(channel)))
                        foreach (var spike in spikes[channel - 1])
                        {
                            var points = new PointF[spike.Waveform.Length];
                            var width = Math.Max(spike.Waveform.Length - 1, 1f);
                            for (int i = 0; i < points.Length; i++)
                                points[i] = new PointF(origin.X + i / width * cell.Width, origin.Y + YAxis.ToFraction(spike.Waveform[i]) * cell.Height);
                            if (points.Length > 1) graphics.DrawLines(pen, points);
                        }
                graphics.Restore(state);
            }
        }
    }
}
