/*
 * Tests the file viewer's zoom modes, value-axis and band labels, gridlines, snapshots, view
 * restore and closing by opening a generated recording and calling private event handlers through
 * reflection. Each test builds its own form or viewer, so no state is shared between tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileViewer.ViewerTools;
using FileViewer.Views;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace FileViewer.Tests
{
    public class ViewTests
    {
        /// <summary>
        /// Looks the method up on the given type, not on the owner's runtime type, so handlers
        /// declared on a base class such as Viewer can be found from a derived viewer.
        /// </summary>
        private static object Invoke(object owner, Type type, string method, params object[] arguments) =>
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments);

        /// <summary>
        /// Unlike Invoke, this uses the owner's own runtime type, so the field must be declared on
        /// that class.
        /// </summary>
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Writes a fresh recording into a new folder and opens it, returning the form and its
        /// processor. The first zoom test shows this recording spans 0.1 s.
        /// </summary>
        private static (MainForm, Processors.MainProcessor) OpenTenthOfASecond() =>
            TestRecordings.Open(TestRecordings.WriteNew(TestRecordings.NewFolder(), LoggerType.MouseLog16, 16, 100, (n, c) => (short)n));

        [Fact]
        public void WheelAndDragZoomOnlyWhenChosenAndStayWithinTheRecording()
        {
            var (form, processor) = OpenTenthOfASecond();
            // The form is disposed at the end, even when an assertion fails.
            using (form)
            {
                var viewer = processor.Viewers.OfType<ContinuousViewer>().Single();
                var controller = processor.ControllerModel;
                void Wheel(int delta) => Invoke(viewer, typeof(Viewer), "Viewer_MouseWheel", viewer, new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
                void Drag(float from, float to)
                {
                    // The drag's x positions are fractions of the view width, cast down to whole
                    // pixels.
                    Invoke(viewer, typeof(Viewer), "MainView_MouseDown", viewer.MainView, new MouseEventArgs(MouseButtons.Left, 1, (int)(from * viewer.MainView.Width), 5, 0));
                    Invoke(viewer, typeof(Viewer), "MainView_MouseUp", viewer.MainView, new MouseEventArgs(MouseButtons.Left, 1, (int)(to * viewer.MainView.Width), 5, 0));
                }

                // No zoom mode is chosen yet, so this wheel turn and drag must leave the full 0.1
                // s view unchanged.
                Wheel(120);
                Drag(0.5f, 1);
                Assert.Equal((0f, 0.1f), (controller.StartTime, controller.TimeSpan));

                Invoke(form, typeof(MainForm), "toolStrip_ZoomAgnostic_Click", Field<ToolStripButton>(form, "toolStrip_ZoomAgnostic"), EventArgs.Empty);
                Wheel(120);
                // With the zoom-agnostic mode on, one wheel notch forward halves the span from 0.1
                // to 0.05.
                Assert.Equal(0.05f, controller.TimeSpan);
                Wheel(-120);
                Wheel(-120);
                // Two notches back would double 0.05 to 0.2, but the span stops at the recording
                // length of 0.1.
                Assert.Equal(0.1f, controller.TimeSpan);

                Invoke(form, typeof(MainForm), "toolStrip_CustomZoomIn_Click", Field<ToolStripButton>(form, "toolStrip_CustomZoomIn"), EventArgs.Empty);
                Drag(0.5f, 0.75f);
                // Dragging from half to three quarters of a 0.1 s view selects start 0.5 × 0.1 =
                // 0.05 and span 0.25 × 0.1 = 0.025. The tolerance absorbs the pixel rounding of
                // the drag.
                Assert.Equal((0.05f, 0.025f), (controller.StartTime, controller.TimeSpan), new ToleranceComparer());
            }
        }

        private class ToleranceComparer : System.Collections.Generic.IEqualityComparer<(float, float)>
        {
            public bool Equals((float, float) x, (float, float) y) => Math.Abs(x.Item1 - y.Item1) < 2e-4 && Math.Abs(x.Item2 - y.Item2) < 2e-4;
            /// <summary>
            /// A constant hash sends every comparison to Equals, so nearly equal pairs are never
            /// split by differing hashes.
            /// </summary>
            public int GetHashCode((float, float) value) => 0;
        }

        [Fact]
        public void ValueAxisLeavesOutLabelsThatWouldOverlapKeepingTheChannels()
        {
            // Renders a 60-pixel-wide axis for 16 channels and returns the pixels left of the
            // ticks.
            int[] Labels(bool showsRange, int height)
            {
                var axis = new YAxisChannels { ShowsRange = showsRange };
                axis.UpdateYAxis(500, 60, height, 0);
                axis.SetChannels(Enumerable.Range(1, 16).ToList(), 100f / 16, 0);
                using (var bitmap = new Bitmap(60, height))
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    axis.Draw(graphics, 60, height);
                    // What lies left of the ticks.
                    return (from y in Enumerable.Range(0, height) from x in Enumerable.Range(0, 54) select bitmap.GetPixel(x, y).ToArgb()).ToArray();
                }
            }

            // At 70 pixels, turning on range labels changes nothing, so they are left out while
            // the channel labels stay. At 700 pixels they appear.
            Assert.Equal(Labels(false, 70), Labels(true, 70));
            Assert.NotEqual(Labels(false, 700), Labels(true, 700));
        }

        [Fact]
        public void BandLabelsLeaveOutRangesThatWouldOverlapKeepingTheNames()
        {
            int[] Labels(float range, int height)
            {
                using (var viewer = new MotionSensorViewer())
                using (var bitmap = new Bitmap(60, height))
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    viewer.UpdateAccelerometerScale(range, 1);
                    viewer.UpdateGyroscopeScale(range, 1);
                    viewer.UpdateMagnetometerScale(range, 1);
                    // The client height adds the XAxisView height on top of the bitmap height.
                    viewer.ClientSize = new Size(600, height + viewer.XAxisView.Height);
                    graphics.Clear(Color.White);
                    viewer.YAxisView_Paint(viewer.YAxisView, new PaintEventArgs(graphics, new Rectangle(Point.Empty, bitmap.Size)));
                    return (from y in Enumerable.Range(0, height) from x in Enumerable.Range(0, 60) select bitmap.GetPixel(x, y).ToArgb()).ToArray();
                }
            }

            // At 60 pixels, the range value makes no difference to the drawing, so range labels
            // are dropped. At 300 pixels they show.
            Assert.Equal(Labels(2000, 60), Labels(100, 60));
            Assert.NotEqual(Labels(2000, 300), Labels(100, 300));
        }

        [Fact]
        public void GridlinesSnapshotRestoreViewAndClosing()
        {
            var (form, processor) = OpenTenthOfASecond();
            // This form is shown but has no using block. The final Close is what ends it.
            form.Show();
            Invoke(form, typeof(MainForm), "toolStrip_Gridlines_Click", Field<ToolStripButton>(form, "toolStrip_Gridlines"), EventArgs.Empty);
            Assert.All(processor.Viewers, viewer => Assert.True(viewer.Gridlines));

            var continuous = processor.Viewers.OfType<ContinuousViewer>().Single();
            var file = Path.Combine(TestRecordings.NewFolder(), "view.png");
            continuous.SaveSnapshot(file);
            // Only the four-byte PNG signature is checked, not the image contents.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(file).Take(4));

            var shapes = processor.Viewers.OfType<SpikeShapeViewer>().Single();
            continuous.Pane.CloseActiveContent();
            shapes.DockState = DockState.Float;
            Invoke(form, typeof(MainForm), "restoreViewToolStripMenuItem_Click", null, EventArgs.Empty);
            // Restoring the view reopens the closed viewer as a document and docks the floating
            // viewer back on the right.
            Assert.Equal((DockState.Document, DockState.DockRight), (continuous.DockState, shapes.DockState));

            form.Close();
            // Closing the form releases the data model and empties the viewer list.
            Assert.Null(processor.ContinuousDataModel);
            Assert.Empty(processor.Viewers);
        }
    }
}
