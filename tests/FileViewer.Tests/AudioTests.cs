using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileViewer.Views;
using Xunit;

namespace FileViewer.Tests
{
    public class AudioTests
    {
        /// <summary>
        /// Reads a non-public property, or else a field of that name. A name that is neither throws
        /// a NullReferenceException.
        /// </summary>
        private static object Member(object owner, string name) =>
            owner.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(owner)
            ?? owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        private static void Click(MainForm form, string handler, object sender) =>
            typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new[] { sender, EventArgs.Empty });

        [Fact]
        public void PlayHandsTheWindowAtHalfSpeedToThePlayerAndTheButtonComesBack()
        {
            var files = TestRecordings.WriteOld(TestRecordings.NewFolder(), "AudioLog1", 1, 1, (n, column) => (short)(n % 1000));
            var (form, processor) = TestRecordings.Open(files);
            using (form)
            {
                form.Show();
                processor.ControllerModel.UpdateTimeSpan(0.2f);
                var controller = ((WeifenLuo.WinFormsUI.Docking.DockPanel)Member(form, "DockPanel")).Contents.OfType<ControllerView>().Single();
                controller.AudioScaleIndex = controller.AudioScaleOptions.IndexOf(4m);
                // A scale of 4 shows a quarter of the 16-bit range: 32768 / 4 = 8192.
                Assert.Equal(32768 / 4, processor.Viewers.OfType<AudioViewer>().Single().YAxis.MaxValue);
                var playSpeed = (ToolStripMenuItem)Member(form, "playSpeedToolStripMenuItem");
                Click(form, "PlaySpeedChanged_Click", playSpeed.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "1/2"));
                var play = (ToolStripButton)Member(form, "toolStrip_PlayAudioInView");
                var clock = Stopwatch.StartNew();
                Click(form, "toolStrip_PlayAudioInView_Click", play);

                var wave = (Stream)Member(Member(processor, "AudioPlayer"), "WMS");
                // The first 44 bytes are the WAV header, with the sample rate at offset 24 and the
                // data size at 40. The 0.2 s window holds 6400 samples of 2 bytes, 12800 bytes;
                // played at 16000 a second, they last 0.4 s.
                var header = new byte[44];
                wave.Position = 0;
                wave.Read(header, 0, header.Length);
                Assert.Equal(16000, BitConverter.ToInt32(header, 24));
                Assert.Equal(0.2 * 32000 * 2, BitConverter.ToInt32(header, 40));
                Assert.False(play.Visible);

                // The end is told from a pool thread, which a busy machine may start late; the loop
                // sleeps so as not to keep the processor from it.
                while (!play.Visible && clock.Elapsed.TotalSeconds < 30)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.True(play.Visible);
                // Half speed makes the sound last 0.4 s, so the button cannot come back sooner.
                Assert.InRange(clock.Elapsed.TotalSeconds, 0.4, 30);
            }
        }

        [Fact]
        public void PlayingAgainStopsTheSoundBeforeSoOnlyTheNewEndIsTold()
        {
            var player = new Audio.AudioPlayer();
            var ends = 0;
            player.OnSoundFinished += (sender, e) => System.Threading.Interlocked.Increment(ref ends);
            player.PlayData(new byte[16000], 16000);
            player.PlayData(new byte[1600], 16000);

            // 0.5 s and then 0.05 s of sound: a first player left playing would tell its end 0.5 s in.
            var clock = Stopwatch.StartNew();
            // The wait lasts a full second even after an end, so a late end of the first sound is
            // still counted.
            while ((ends == 0 || clock.Elapsed.TotalSeconds < 1) && clock.Elapsed.TotalSeconds < 30)
                System.Threading.Thread.Sleep(10);
            Assert.Equal(1, ends);
            player.DisposeResources();
        }

        [Fact]
        public void LoadingARecordingWithoutAudioDuringPlaybackLeavesNeitherAudioButton()
        {
            var files = TestRecordings.WriteOld(TestRecordings.NewFolder(), "AudioLog1", 1, 1, (n, column) => (short)(n % 1000));
            var (form, processor) = TestRecordings.Open(files);
            using (form)
            {
                form.Show();
                var play = (ToolStripButton)Member(form, "toolStrip_PlayAudioInView");
                Click(form, "toolStrip_PlayAudioInView_Click", play);
                processor.LoadRecording(FileParser.FileCollectionAttributes.FromFiles(
                    TestRecordings.WriteNew(TestRecordings.NewFolder(), LoggerType.MouseLog16, 16, 100, (n, column) => 0)));

                var clock = Stopwatch.StartNew();
                // Messages are pumped for half a second, giving an end of the old playback time to
                // show a button again.
                while (clock.Elapsed.TotalSeconds < 0.5)
                    Application.DoEvents();
                Assert.False(play.Visible);
                Assert.False(((ToolStripButton)Member(form, "toolStrip_StopAudioInView")).Visible);
            }
        }

        [Fact]
        public void AmplifyAudioMultipliesTheSamplesAndClipsThem()
        {
            var files = TestRecordings.WriteOld(TestRecordings.NewFolder(), "AudioLog1", 1, 1, (n, column) => 0);
            var (form, processor) = TestRecordings.Open(files);
            using (form)
            {
                // These are little-endian 16-bit samples 16, 16384 and -16. A factor of 0 returns
                // the same array; doubled, they give 32, then 32767 clipped from 32768, and -32.
                var bytes = new byte[] { 0x10, 0x00, 0x00, 0x40, 0xF0, 0xFF };
                Assert.Same(bytes, processor.AudioModel.AmplifyAudio(bytes, 0));
                Assert.Equal(new byte[] { 0x20, 0x00, 0xFF, 0x7F, 0xE0, 0xFF }, processor.AudioModel.AmplifyAudio(bytes, 2));
            }
        }
    }
}
