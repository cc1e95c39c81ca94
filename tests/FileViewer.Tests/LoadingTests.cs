/*
 * Opens recordings written by TestRecordings in the main window and checks four things: the
 * continuous data window, the refusal of an unknown file, the controller's start-time entry and
 * the choice of channels. Each test writes its files to a new temp folder. It then gets the form,
 * and the processor that form made, from TestRecordings.Open. It works through the processor's
 * models, or through the form's private controls by reflection, and disposes the form at the end.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileViewer.Views;
using FileViewer.Views.SettingsForms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace FileViewer.Tests
{
    public class LoadingTests
    {
        /// <summary>
        /// Each column is offset by 100 and wraps at 20000, so values stay inside short; for
        /// example n = 5 in column 2 gives 205.
        /// </summary>
        private static short Sample(long n, int column) => (short)((n + 100 * column) % 20000);

        [Fact]
        public void OldFormatWindowRunsOnAcrossTheFileBoundary()
        {
            // Two old-format files of 16 columns: 16 MiB over 32 bytes a time point is 524288
            // points, so the second file starts at point 524288.
            var files = TestRecordings.WriteOld(TestRecordings.NewFolder(), "MouseLog16", 16, 2, Sample);
            var (form, processor) = TestRecordings.Open(files);
            using (form)
            {
                // 16 columns at 32 kHz: a file is 16.384 s.
                Assert.Equal(32.768f, processor.ControllerModel.FinalTimeInS, 3);
                // The first filter entry is replaced by the second before the start time moves,
                // and the assertion below expects the plain samples times 0.2.
                var filters = processor.ContinuousDataModel.FilterModel.FiltersToApply;
                filters[0] = filters[1];
                // A window from 16 s runs to 17 s, past the boundary at 16.384 s, so points 512000
                // to 543999 come from both files.
                processor.ControllerModel.UpdateStartTime(16);

                var channel3 = processor.ContinuousDataModel.DataToDisplay[2];
                Assert.Equal(32000, channel3.Length);
                Assert.Equal(Enumerable.Range(0, 32000).Select(i => Sample(16 * 32000 + i, 2) * 0.2f), channel3);
            }
        }
    
        [Fact]
        public void FileOfNeitherFormatGivesAMessageAndLoadsNothing()
        {
            var file = System.IO.Path.Combine(TestRecordings.NewFolder(), "notes.txt");
            System.IO.File.WriteAllText(file, "not a recording");
            var messages = new System.Collections.Generic.List<string>();
            // The timer has to be running before Open, because the message appears while the file
            // loads; disposing it afterwards stops it.
            using (TestRecordings.CloseMessageBoxes(messages.Add))
            {
                var (form, processor) = TestRecordings.Open(file);
                using (form)
                {
                    Assert.Equal(new[] { "Load Files" }, messages);
                    Assert.Null(processor.FileCollection);
                    Assert.Empty(processor.Viewers);
                }
            }
        }

        [Fact]
        public void NewFormatWindowHoldsTheNeuralPartitionOfEachBlock()
        {
            var files = TestRecordings.WriteNew(TestRecordings.NewFolder(), LoggerType.MouseLog16, 16, 100, Sample);
            var (form, processor) = TestRecordings.Open(files);
            using (form)
            {
                Assert.Equal(0.1f, processor.ControllerModel.FinalTimeInS, 4);
                var filters = processor.ContinuousDataModel.FilterModel.FiltersToApply;
                filters[0] = filters[1];
                // The expected points 640 to 2239 are 0.02 s and 0.05 s at 32 kHz, drawn from the
                // 32-point neural partitions of blocks 20 to 69.
                processor.ControllerModel.UpdateMultipleProperties(0.02f, 0.05f);

                Assert.Equal(Enumerable.Range(640, 1600).Select(n => Sample(n, 15) * 0.2f), processor.ContinuousDataModel.DataToDisplay[15]);
            }
        }

        [Fact]
        public void ControllerRefusesBadEntriesAndChosenChannelsReachTheView()
        {
            var files = TestRecordings.WriteNew(TestRecordings.NewFolder(), LoggerType.MouseLog16, 16, 100, Sample);
            var (form, processor) = TestRecordings.Open(files);
            using (form)
            {
                var panel = (DockPanel)typeof(MainForm).GetField("DockPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                var controller = panel.Contents.OfType<ControllerView>().Single();
                var startTimeBox = (TextBox)typeof(ControllerView).GetField("txtStartTime", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller);
                // Each entry is typed and the box is left. A non-number, 0.5 s (past the 0.1 s
                // recording) and a negative time each fall back to the last accepted 0.05.
                foreach (var (entry, shown) in new[] { ("0.05", "0.05"), ("abc", "0.05"), ("0.5", "0.05"), ("-1", "0.05") })
                {
                    controller.StartTime = entry;
                    // Leave is raised through OnLeave by reflection, since the box never holds
                    // focus in the test.
                    typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(startTimeBox, new object[] { EventArgs.Empty });
                    Assert.Equal(shown, controller.StartTime);
                }
                Assert.Equal(0.05f, processor.ControllerModel.StartTime);

                void ChooseChannels(params int[] channels)
                {
                    typeof(MainForm).GetMethod("chooseChannelsToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    // Single requires the selection form from an earlier call to be closed by now.
                    var selection = Application.OpenForms.OfType<ChannelSelectionView>().Single();
                    selection.ListOfChannelsToDisplay = channels.ToList();
                    ((Button)typeof(ChannelSelectionView).GetField("btnApply", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(selection)).PerformClick();
                }
                // Read before any choice, so that the test can check that choosing all 16 channels
                // leaves the colour list equal to it.
                var colours = processor.ChannelSelectionModel.ColorList;
                ChooseChannels(1, 2, 3, 4);

                Assert.Equal(4, processor.ContinuousDataModel.DataToDisplay.Count);
                // Channel numbers here are 1-based, while DataToDisplay has one entry per chosen
                // channel.
                Assert.Equal(new[] { 1, 2, 3, 4 }, processor.Viewers.OfType<ContinuousViewer>().Single().ListOfChannelsInView);

                ChooseChannels(Enumerable.Range(1, 16).ToArray());
                Assert.Equal(colours, processor.ChannelSelectionModel.ColorList);
            }
        }
    }
}
