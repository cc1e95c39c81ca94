/*
 * Checks spike detection and its settings. Old-format recordings with one triangular spike every
 * 100 ms on every channel are loaded, and the spikes found are compared with their known times. A
 * saved snapshot of the spike-shape view is read pixel by pixel and mapped through its axis
 * labels. Detect is called directly to show the hysteresis. The settings dialogs are driven
 * through private menu handlers and Apply buttons.
 */
using System.Linq;
using FileViewer.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FileViewer.Views;
using FileViewer.Views.SettingsForms;
using Xunit;

namespace FileViewer.Tests
{
    public class SpikeTests
    {
        /// <summary>
        /// A -400 uV spike of 1 ms every 100 ms, starting at 50 ms.
        /// </summary>
        private static short Spikes(long n, int column)
        {
            // 3200 points is 100 ms at 32 kHz, 1600 shifts the first spike to 50 ms and 32 points
            // is 1 ms. Within those 32 the value falls linearly to -2000 at phase 16 and back,
            // which at 0.2 per count is -400.
            var phase = (n + 1600) % 3200;
            return (short)(phase < 32 ? -2000 * (1 - System.Math.Abs(phase - 16) / 16.0) : 0);
        }

        [Fact]
        public void LoadedRecordingShowsOneSpikeAChannelEvery100Ms()
        {
            var files = TestRecordings.WriteOld(TestRecordings.NewFolder(), "LPMouse8", 8, 1, Spikes);
            var (form, processor) = TestRecordings.Open(files);
            using (form)
            {
                var spikes = processor.SpikeModel.NeuralSpikes;
                Assert.Equal(8, spikes.Count);
                // Each channel expects 10 spikes at 50, 150 … 950 ms, each timed 0 to 0.6 ms after
                // its spike starts.
                Assert.All(spikes, channel => Assert.Equal(Enumerable.Range(0, 10).Select(i => 0.05 + 0.1 * i + 0.0003), channel.Select(spike => (double)spike.TimeInS), new ToleranceComparer(0.0003)));

                // A threshold of -600 is below the -400 trough, so nothing crosses.
                processor.ControllerModel.Threshold = -600;
                Assert.All(processor.SpikeModel.NeuralSpikes, Assert.Empty);
            }
        }

        /// <summary>
        /// What an axis reads at a pixel along it, between the labels on either side.
        /// </summary>
        private static float Read(IEnumerable<(string Label, float Fraction)> labels, int length, float pixel)
        {
            // A tick's pixel is its fraction times length - 1.
            var ticks = labels.Select(tick => (Value: float.Parse(tick.Label), At: tick.Fraction * (length - 1))).ToList();
            // Takes the last tick at or before the pixel and the first tick after it; a pixel
            // outside the labelled span throws.
            var (before, after) = (ticks[ticks.FindLastIndex(tick => tick.At <= pixel)], ticks.First(tick => tick.At > pixel));
            // Linear interpolation: labels 0 at pixel 0 and 10 at pixel 100 read 2.5 at pixel 25.
            return before.Value + (pixel - before.At) / (after.At - before.At) * (after.Value - before.Value);
        }

        [Fact]
        public void SpikeShapeAxesReadTheThresholdAndTheTroughInEveryCell()
        {
            // 16 channels are laid out as 4 × 4 cells, so channel 1 is row 0, column 0 and channel
            // 6 is row 1, column 1.
            var files = TestRecordings.WriteOld(TestRecordings.NewFolder(), "MouseLog16", 16, 1, Spikes);
            var (form, processor) = TestRecordings.Open(files);
            using (form)
            {
                form.Show();
                var shapes = processor.Viewers.OfType<SpikeShapeViewer>().Single();
                var file = Path.Combine(TestRecordings.NewFolder(), "shapes.png");
                shapes.SaveSnapshot(file);
                using (var bitmap = new Bitmap(file))
                    foreach (var (channel, row, column) in new[] { (1, 0, 0), (6, 1, 1) })
                    {
                        var view = shapes.MainView.Bounds;
                        var cell = new Rectangle(view.Left + column * view.Width / 4, view.Top + row * view.Height / 4, view.Width / 4, view.Height / 4);
                        // The threshold line is the first red pixel 3 px into the cell, and it
                        // should read about -200.
                        var threshold = Enumerable.Range(cell.Top, cell.Height).First(y => bitmap.GetPixel(cell.Left + 3, y).ToArgb() == Color.Red.ToArgb());
                        Assert.InRange(Read(shapes.YAxis.Labels, view.Height, threshold - view.Top), -220, -180);

                        // The trough is the channel-colour pixel lowest on screen; its x is read
                        // on the time axis.
                        var trough = (from x in Enumerable.Range(cell.Left, cell.Width) from y in Enumerable.Range(cell.Top, cell.Height)
                                      where bitmap.GetPixel(x, y).ToArgb() == shapes.ColorList[channel - 1].ToArgb() orderby y descending select x).First();
                        var spike = processor.SpikeModel.NeuralSpikes[channel - 1][0];
                        // Trough time relative to the crossing: the samples between the crossing
                        // index and the minimum, at 32 kHz.
                        var troughInS = (Array.IndexOf(spike.Waveform, spike.Waveform.Min()) - spike.CrossingIndex) / 32000f;
                        Assert.InRange(Read(shapes.XAxis.Labels, view.Width, trough - view.Left), troughInS - 1e-4, troughInS + 1e-4);
                    }
            }
        }

        [Fact]
        public void DetectCountsEachCrossingOnceThanksToTheHysteresis()
        {
            // Two spikes; the first wobbles back over the threshold by less than the hysteresis.
            var data = new float[100];
            // After the crossing at 20 the data comes back to -190, above -200 but within the
            // hysteresis of 20, then drops to -250. No second crossing is counted until 60.
            data[20] = -300; data[21] = -190; data[22] = -250; data[23] = 0;
            data[60] = -400;

            // Threshold -200 and hysteresis 20. The expected waveform shows 2 points kept before
            // the crossing and 3 after.
            var crossings = SpikeModel.Detect(data, 0, data.Length, -200, 20, 2, 3);

            Assert.Equal(new[] { 20, 60 }, crossings.Select(crossing => crossing.Index));
            // Indices 18 to 23: 2 before, the crossing at 20, then 3 after, so CrossingIndex is 2.
            Assert.Equal(new float[] { 0, 0, -300, -190, -250, 0 }, crossings[0].Waveform);
            Assert.Equal(2, crossings[0].CrossingIndex);
        }
    
        private static T Control<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static T OpenFromMenu<T>(MainForm form, string menuHandler) where T : Form
        {
            typeof(MainForm).GetMethod(menuHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            // Last takes the newest open form of that type.
            return Application.OpenForms.OfType<T>().Last();
        }

        [Fact]
        public void SpikeSettingsRefuseABadWindowWithAMessageAndTakeAGoodOne()
        {
            var files = TestRecordings.WriteOld(TestRecordings.NewFolder(), "LPMouse8", 8, 1, Spikes);
            var (form, processor) = TestRecordings.Open(files);
            using (form)
            {
                var messages = new List<string>();
                // A negative pre time, pre 6 with post 5, and a negative hysteresis: each Apply is
                // expected to show one message and leave the waveform unchanged.
                foreach (var (pre, post, hysteresis) in new[] { (-1, 1, 20m), (6, 5, 20m), (1, 1, -5m) })
                {
                    var view = OpenFromMenu<SpikeParametersView>(form, "settingsToolStripMenuItem_Click");
                    view.UpdateText(pre, post, (double)hysteresis);
                    using (TestRecordings.CloseMessageBoxes(messages.Add))
                        Control<Button>(view, "btnApply").PerformClick();
                    view.Close();
                }
                Assert.Equal(3, messages.Count);
                // 32 points before the crossing, 32 after, plus the crossing itself.
                Assert.Equal(32 + 32 + 1, processor.SpikeModel.NeuralSpikes[0][0].Waveform.Length);

                var settings = OpenFromMenu<SpikeParametersView>(form, "settingsToolStripMenuItem_Click");
                settings.UpdateText(1, 2, 20);
                Control<Button>(settings, "btnApply").PerformClick();
                // Pre 1 and post 2 give 32 and 64 points, so these settings are in ms at 32 kHz.
                Assert.Equal(32 + 64 + 1, processor.SpikeModel.NeuralSpikes[0][0].Waveform.Length);
            }
        }

        [Fact]
        public void AdvancedSettingsCapTheBuffersAndReachTheFiltering()
        {
            var files = TestRecordings.WriteOld(TestRecordings.NewFolder(), "LPMouse8", 8, 1, Spikes);
            var (form, processor) = TestRecordings.Open(files);
            using (form)
            {
                var view = OpenFromMenu<AdvancedSettingView>(form, "advancedSettingsToolStripMenuItem_Click");
                view.SetTextValues(50, 40000, 200);
                Control<Button>(view, "btnApply").PerformClick();

                // The entered 40000 is expected to be held at 32000, while 200 and 50 are taken as
                // given.
                Assert.Equal(new[] { 32000, 200, 50 }, new[] { processor.DataPreprocessor.ContinuousBufferInPoints, processor.DataPreprocessor.SpikeBufferInPoints, processor.DataPreprocessor.AudioBufferInPoints });
                Assert.Equal(32000, processor.DataPreprocessor.PreNeuralBuffer);
            }
        }

        private class ToleranceComparer : IEqualityComparer<double>
        {
            private readonly double tolerance;
            public ToleranceComparer(double tolerance) => this.tolerance = tolerance;
            public bool Equals(double x, double y) => System.Math.Abs(x - y) <= tolerance;
            /// <summary>
            /// All values share one hash, because values within the tolerance must hash alike and
            /// this equality is not transitive.
            /// </summary>
            public int GetHashCode(double value) => 0;
        }
    }
}
