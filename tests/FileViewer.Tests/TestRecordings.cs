using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using FileViewer.Constants;
using FileViewer.Processors;
using FileViewer.Views;

// Windows Forms and GDI+ under Mono are not safe to drive from several threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FileViewer.Tests
{
    /// <summary>
    /// Writes small recordings in both formats, and opens them in the program's main window.
    /// </summary>
    static class TestRecordings
    {
        public const int BlockSize = 2048;
        public const long StartOfClockInMs = 1000000;

        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "FileViewerTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Old format: files of 16 MiB of interleaved 16-bit samples; sample(n, column) for the nth
        /// time point of the recording.
        /// </summary>
        public static string[] WriteOld(string folder, string logger, int columns, int files, Func<long, int, short> sample)
        {
            var pointsPerFile = ConstantValues.FileSize / (2 * columns);
            return Enumerable.Range(0, files).Select(file =>
            {
                var words = new short[pointsPerFile * columns];
                for (int n = 0; n < pointsPerFile; n++)
                    for (int column = 0; column < columns; column++)
                        words[n * columns + column] = sample((long)file * pointsPerFile + n, column);
                var bytes = new byte[ConstantValues.FileSize];
                Buffer.BlockCopy(words, 0, bytes, 0, bytes.Length);
                var name = Path.Combine(folder, $"REC{file:D4}.{logger}");
                File.WriteAllBytes(name, bytes);
                return name;
            }).ToArray();
        }

        /// <summary>
        /// New format: one file of blocks of 1 ms, each with the header, a neural partition of 32
        /// samples a column and the given partitions; partition(type, block) gives its bytes.
        /// </summary>
        public static string[] WriteNew(string folder, LoggerType logger, int columns, int blocks, Func<long, int, short> sample,
            params (int Type, int Size, Func<int, byte[]> Bytes)[] partitions)
        {
            var all = new List<(int Type, int Size, Func<int, byte[]> Bytes)> { (1, 32 * columns * 2, block => NeuralBytes(block, columns, sample)) };
            all.AddRange(partitions);
            var file = new byte[blocks * BlockSize];
            for (int block = 0; block < blocks; block++)
            {
                var offset = block * BlockSize;
                BitConverter.GetBytes(NewFileFormat.FileHeader.ConstantId).CopyTo(file, offset);
                BitConverter.GetBytes((int)logger).CopyTo(file, offset + 8);
                BitConverter.GetBytes(BlockSize).CopyTo(file, offset + 12);
                BitConverter.GetBytes(StartOfClockInMs + block).CopyTo(file, offset + 16);
                var start = NewFileFormat.FileHeader.SizeOfHeader;
                for (int k = 0; k < all.Count; k++)
                {
                    BitConverter.GetBytes(all[k].Type).CopyTo(file, offset + 24 + 12 * k);
                    BitConverter.GetBytes(start).CopyTo(file, offset + 28 + 12 * k);
                    BitConverter.GetBytes(all[k].Size).CopyTo(file, offset + 32 + 12 * k);
                    all[k].Bytes(block).CopyTo(file, offset + start);
                    start += all[k].Size;
                }
            }
            var name = Path.Combine(folder, "REC0000.mpf");
            File.WriteAllBytes(name, file);
            return new[] { name };
        }

        private static byte[] NeuralBytes(int block, int columns, Func<long, int, short> sample)
        {
            var words = new short[32 * columns];
            for (int n = 0; n < 32; n++)
                for (int column = 0; column < columns; column++)
                    words[n * columns + column] = sample(block * 32L + n, column);
            var bytes = new byte[words.Length * 2];
            Buffer.BlockCopy(words, 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Closes every message box as soon as it is shown, and counts them.
        /// </summary>
        public static System.Windows.Forms.Timer CloseMessageBoxes(Action<string> onMessage)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(form => form.GetType().Name.Contains("MessageBox")).ToList())
                {
                    onMessage(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Starts the main window with the files on its command line, as the program does, and
        /// returns the processor that the window made.
        /// </summary>
        public static (MainForm Form, MainProcessor Processor) Open(params string[] files)
        {
            var form = new MainForm(files);
            var loadFiles = (Delegate)typeof(MainForm).GetField("LoadFiles", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            return (form, (MainProcessor)loadFiles.GetInvocationList().Single().Target);
        }
    }
}
