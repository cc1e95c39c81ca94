/*
 * Keeps the latest altitude samples and their millisecond timestamps, replaced as a whole by
 * UpdateDataInView, which then redraws; DrawData passes them, with the window span, to the shared
 * timed-trace drawing on the viewer's axis.
 */
using System.Collections.Generic;
using System.Drawing;

namespace FileViewer.Views
{
    /// <summary>
    /// The altitude in meters against time in the window.
    /// </summary>
    public class AltimeterViewer : Viewer, IAltimeterViewer
    {
        private IList<uint> timestamps = new uint[0];
        private IList<float> meters = new float[0];
        private float timeSpanInMs = 1000;

        public float defaultRange { get; set; } = 5;

        public AltimeterViewer() : base("Altimeter") { }

        public void UpdateDataInView(IList<uint> timestampsInMs, IList<float> altitudeInMeters, float timeSpan)
        {
            timestamps = timestampsInMs;
            meters = altitudeInMeters;
            // The span arrives in seconds but the timestamps are in milliseconds, so a span of 2.5
            // s is stored as 2500.
            timeSpanInMs = timeSpan * 1000;
            RedrawAll();
        }

        protected override void DrawData(Graphics graphics, Rectangle area) =>
            DrawTimedTrace(graphics, Pens.Blue, area, timestamps, meters, timeSpanInMs, YAxis);
    }
}
