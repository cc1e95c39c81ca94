using System.Collections.Generic;
using System.Drawing;
using FileViewer.ViewerTools;

namespace FileViewer.Views
{
    /// <summary>
    /// The continuous neural data: the channels in view stacked, each in its own band of the
    /// voltage range.
    /// </summary>
    public class ContinuousViewer : ChannelViewer, IContinuous
    {
        private List<float[]> data = new List<float[]>();
        private int numberOfNullPoints;

        public int FirstChannelInViewIndex { get; set; }

        public ContinuousViewer() : base("Continuous") { }

        public void SetFirstChannelInViewIndex(int firstChannelInViewIndex) => UpdateVScrollBar(firstChannelInViewIndex);

        public void SetColorList(Color[] colorList) => ColorList = colorList;

        public void SetYAxis(YAxisChannels yAxis, int yMinusXOriginalViewHeight, float heightInPercent, float offsetInPercent, List<int> listOfChannels)
        {
            yAxis.SetChannels(listOfChannels, heightInPercent, offsetInPercent);
            YAxis = yAxis;
        }

        /// <summary>
        /// Takes the data of the channels in view, in uV, and draws it.
        /// </summary>
        public void UpdateDataInView(List<float[]> dataToDisplay, int nullPoints)
        {
            data = dataToDisplay;
            numberOfNullPoints = nullPoints;
            RedrawAll();
        }

        protected override void DrawData(Graphics graphics, Rectangle area)
        {
            if (!(YAxis is YAxisChannels channels)) return;
            for (int band = 0; band < data.Count && band < channels.Channels.Count; band++)
            {
                using (var pen = new Pen(ChannelColor(channels.Channels[band])))
                    DrawTrace(graphics, pen, data[band], data[band].Length - numberOfNullPoints, area.Width,
                        value => channels.ToFraction(band, value) * (area.Height - 1));
            }
        }
    }
}
