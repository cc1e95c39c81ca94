/*
 * Writes new-format recordings with thermistor, altimeter and multiple-magnetometer partitions
 * (types 3, 4 and 5) beside all-zero neural data. It checks that their codes come out in units and
 * that the extractors cope with records lacking data and with a first file out of memory. It also
 * checks that the controller's range and sensor settings reach the sensor views and survive a
 * reload. Records are built as bytes by Record and laid at their ms into a per-block stream by
 * Partition, which WriteNew then spreads over the blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileViewer.Views;
using Xunit;

namespace FileViewer.Tests
{
    public class SensorTests
    {
        /// <summary>
        /// 3000 blocks of 1 ms give a 3 s recording.
        /// </summary>
        private const int Blocks = 3000;

        /// <summary>
        /// Lays records into a partition stream of size bytes a block, each at its own ms.
        /// </summary>
        private static (int, int, Func<int, byte[]>) Partition(int type, int size, IEnumerable<(int Ms, byte[] Bytes)> records)
        {
            var stream = new byte[Blocks * size];
            foreach (var (ms, bytes) in records)
                if (ms * size + bytes.Length <= stream.Length) bytes.CopyTo(stream, ms * size);
            // A block's bytes are the size-byte slice at block × size, returned in the tuple shape
            // that WriteNew's partitions take.
            return (type, size, block => stream.Skip(block * size).Take(size).ToArray());
        }

        /// <summary>
        /// The marker characters become one byte each, followed by each value as 4 bytes in
        /// BitConverter's byte order.
        /// </summary>
        private static byte[] Record(string marker, params int[] values) =>
            marker.Select(c => (byte)c).Concat(values.SelectMany(BitConverter.GetBytes)).ToArray();

        private static (MainForm, Processors.MainProcessor) OpenSensorRecording()
        {
            // Thermistor codes are 3600, plus 50 × ms / 1000 in integer division, plus the sensor
            // index. Sensor 0 reads 3600 at 0 ms, 3612 at 250 ms and 3650 at 1 s. Each record's 32
            // is its 16 codes in bytes.
            var clock = (int)TestRecordings.StartOfClockInMs;
            // A thermistor record a second: 4 folds of 250 ms, each 4 sensors of codes in hundredths of a degree.
            var thermistor = Enumerable.Range(0, 3).Select(second => (second * 1000, Record("TTTT", 250, 32, clock + second * 1000).Concat(
                Enumerable.Range(0, 16).SelectMany(i => BitConverter.GetBytes((ushort)(3600 + 50 * (second * 1000 + 250 * (i / 4)) / 1000 + i % 4)))).ToArray()));
            // An altimeter record every 40 ms. Its code falls by 11.5 × 40.96 for each unit of an
            // altitude that starts at 10 and rises by 1 every 60000 ms.
            var altimeter = Enumerable.Range(0, Blocks / 40).Select(i => (i * 40, Record("PPPP", 25, 1, clock + i * 40, (int)Math.Round((101325 - 11.5 * (10 + i * 40 / 60000.0)) * 40.96))));
            // A magnetometer record every 10 ms with 10 samples of 9 values. Value k is sensor k /
            // 3, axis k % 3, reading ((sensor + 1) × 100 + axis × 10) × 100, so sensor 2's y axis
            // is 310 × 100. At 376 bytes a record fits in the 480 bytes of its 10 blocks.
            var magnetometer = Enumerable.Range(0, Blocks / 10).Select(i => (i * 10, Record("XXXX", new[] { 2 * i + 1, clock + i * 10, 10 }
                .Concat(Enumerable.Range(0, 10).SelectMany(sample => Enumerable.Range(0, 9).Select(k => ((k / 3 + 1) * 100 + k % 3 * 10) * 100))).ToArray())));
            var files = TestRecordings.WriteNew(TestRecordings.NewFolder(), LoggerType.MouseLog16, 16, Blocks, (n, c) => 0,
                Partition(3, 16, thermistor), Partition(4, 16, altimeter), Partition(5, 48, magnetometer));
            return TestRecordings.Open(files);
        }

        [Fact]
        public void NewFormatSensorsAreConvertedToTheirUnits()
        {
            var (form, processor) = OpenSensorRecording();
            using (form)
            {
                // Window from 1 s lasting 1 s.
                processor.ControllerModel.UpdateMultipleProperties(1, 1);

                var magnetometer = processor.MultipleMagnetometerModel.MultipleMagnetometerData;
                // 10 samples every 10 ms make 1000 in the 1 s window, each read back as 310.
                Assert.Equal(1000, magnetometer[2][1].Count);
                Assert.All(magnetometer[2][1], value => Assert.Equal(310, value, 3));
                Assert.Equal(100, magnetometer[0][0][0], 3);

                var altitude = processor.AltimeterModel.AltimeterDataMeters;
                Assert.Equal(28, altitude.Count);
                // The expected first value is the formula at the 960 ms record, one record before
                // 1 s, within 0.1.
                Assert.Equal(10 + 960 / 60000f, altitude[0], 1);

                var thermistor = processor.ThermistorModel;
                // First values are the codes at 0 ms, 3600 to 3603, divided by 100.
                Assert.Equal(new[] { 36f, 36.01f, 36.02f, 36.03f }, thermistor.ThermistorStruct.firstValues);
                // These are sensor 0's codes for the folds at 750 to 1750 ms divided by 100; for
                // example 3637 at 750 ms becomes 36.37.
                Assert.Equal(new[] { 36.37f, 36.5f, 36.62f, 36.75f, 36.87f }, thermistor.DataToPlot[0].Take(5));
            }
        }
    
        [Fact]
        public void MultipleMagnetometerSamplesKeepTheirTimeWhenTheFirstFileIsOutOfMemory()
        {
            // Files start at 0, 8.192 and 16.384 s; in memory are files 1 and 2, whose records
            // start 8 ms into file 1. Sensor 1's x axis holds each sample's ms in the recording.
            var fileStarts = new[] { 1000000, 1008192, 1016384 };
            // Each record is 376 bytes: the marker, 3 ints and 90 ints for 10 samples of 9 values.
            // Only sensor 0's x (k % 9 == 0) is set, to its ms since fileStarts[0]. Record i's
            // samples therefore read 8200 + 10i to 8209 + 10i.
            var bytes = Enumerable.Range(0, 100).SelectMany(i =>
            {
                var time = fileStarts[1] + 8 + 10 * i;
                return Record("XXXX", new[] { 2 * i + 1, time, 10 }.Concat(Enumerable.Range(0, 90).Select(k => k % 9 == 0 ? time + k / 9 - fileStarts[0] : 0)).ToArray());
            }).ToArray();

            var extractor = new DataProcessors.NewFileFormatDataExtractor();
            // Records cover 8200 to 9199 ms, so the 0.1 s window from 8.5 s is filled: 8500 to
            // 8599 with no null points.
            var data = extractor.ExtractMultipleMagnetometerData(bytes, out var nullPoints, 8.5f, 0.1f, fileStarts, 1);

            Assert.Equal(Enumerable.Range(8500, 100), data[0][0]);
            Assert.Equal(0, nullPoints);
            // Bytes past the last multiple of 4 are left out.
            Assert.Equal(data[0][0], extractor.ExtractMultipleMagnetometerData(bytes.Concat(new byte[1]).ToArray(), out nullPoints, 8.5f, 0.1f, fileStarts, 1)[0][0]);
        }

        [Fact]
        public void SensorRecordsWithoutDataAddNoSampleToTheWindow()
        {
            var clock = (int)TestRecordings.StartOfClockInMs;
            // Header values: a fold period of 250, 8 bytes a fold for the 4 sensors, and the
            // record's clock. folds = 0 gives a record with no data.
            var extractor = new DataProcessors.NewFileFormatDataExtractor();
            // Thermistor records at 0, 1 and 2 s, the one at 1 s without data; each code is 1000 plus its ms / 10.
            byte[] Thermistor(int second, int folds) => Record("TTTT", 250, 8 * folds, clock + 1000 * second).Concat(
                Enumerable.Range(0, 4 * folds).SelectMany(i => BitConverter.GetBytes((ushort)(1000 + (1000 * second + 250 * (i / 4)) / 10)))).ToArray();
            var messages = new List<string>();
            DataProcessors.ThermistorStructure thermistor;
            // Window from 0.5 s lasting 2 s. One message box is expected during the extraction,
            // closed by the timer.
            using (TestRecordings.CloseMessageBoxes(messages.Add))
                thermistor = extractor.ExtractThermistorData(Thermistor(0, 4).Concat(Thermistor(1, 0)).Concat(Thermistor(2, 4)).ToArray(), out _, 0.5f, 2, new[] { clock }, 0, false);

            Assert.Single(messages);
            // Neither list gets an entry from the 1 s record: values go from the 750 ms fold's
            // 1075 straight to 1200 at 2 s, and the last entry is repeated in both.
            Assert.Equal(new uint[] { 0, 0, 250, 1500, 1750, 2000, 2000 }, thermistor.timestamps);
            Assert.Equal(new ushort[] { 1025, 1050, 1075, 1200, 1225, 1250, 1250 }, thermistor.thermistorData[0]);

            // Thermistor records that all lack data leave the whole window empty, with no first values.
            int thermistorNullPoints;
            using (TestRecordings.CloseMessageBoxes(messages.Add))
                thermistor = extractor.ExtractThermistorData(Thermistor(0, 0).Concat(Thermistor(1, 0)).ToArray(), out thermistorNullPoints, 0.5f, 2, new[] { clock }, 0, false);
            // 8 null points is a 2 s window at one fold every 250 ms.
            Assert.Equal(8, thermistorNullPoints);
            Assert.Empty(thermistor.firstValues);

            // Altimeter records that all lack data leave the whole window empty.
            var altimeter = Enumerable.Range(0, 50).SelectMany(i => Record("PPPP", 25, 0, clock + 40 * i, 0)).ToArray();
            // A 1 s window at one record every 40 ms gives 25 null points, and every altitude
            // entry is null.
            var altitude = extractor.ExtractAltimeterData(altimeter, out var nullPoints, 0, 1, new[] { clock }, 0, 40);
            Assert.Equal(25, nullPoints);
            Assert.All(altitude.altimeterData, Assert.Null);
        }

        /// <summary>
        /// Reads a private instance field of the owner's runtime type by name.
        /// </summary>
        private static T Control<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);

        [Fact]
        public void ControllerRangesAndSensorChoiceReachTheSensorViews()
        {
            var (form, processor) = OpenSensorRecording();
            using (form)
            {
                form.Show();
                var controller = Control<WeifenLuo.WinFormsUI.Docking.DockPanel>(form, "DockPanel").Contents.OfType<ControllerView>().Single();
                var firstAltimeterAxis = processor.Viewers.OfType<AltimeterViewer>().Single().YAxis;
                // Before any change the altimeter axis spans 10.
                Assert.Equal(10, firstAltimeterAxis.MaxValue - firstAltimeterAxis.MinValue, 3);
                Control<System.Windows.Forms.NumericUpDown>(controller, "numThermistorRange").Value = 3;
                Control<System.Windows.Forms.NumericUpDown>(controller, "numAltimeterRange").Value = 4;
                // Unchecking sensor item 1 and picking scale 800 should give that sensor a view
                // range of 0 and the others 800.
                Control<System.Windows.Forms.CheckedListBox>(controller, "chkSensors").SetItemChecked(1, false);
                Control<System.Windows.Forms.ComboBox>(controller, "cmbSensorScale").SelectedItem = 800f;
                // Runs pending window messages before the axes are read.
                System.Windows.Forms.Application.DoEvents();

                var thermistorAxis = processor.Viewers.OfType<ThermistorViewer>().Single().YAxis;
                // A range of 3 puts the thermistor axis 3 either side of 36.03.
                Assert.Equal(new[] { 39.03f, 33.03f }, new[] { thermistorAxis.MaxValue, thermistorAxis.MinValue });
                var altimeterAxis = processor.Viewers.OfType<AltimeterViewer>().Single().YAxis;
                Assert.Equal(8, altimeterAxis.MaxValue - altimeterAxis.MinValue, 3);
                Assert.Equal(new[] { 800m, 0m, 800m }, processor.Viewers.OfType<MultipleMagnetometerViewer>().Single().ViewRange);

                // Loading the same files again has to keep the chosen magnetometer ranges.
                processor.LoadRecording(FileParser.FileCollectionAttributes.FromFiles(processor.FileCollection.DataFiles));
                Assert.Equal(new[] { 800m, 0m, 800m }, processor.Viewers.OfType<MultipleMagnetometerViewer>().Single().ViewRange);
            }
        }
    }
}
