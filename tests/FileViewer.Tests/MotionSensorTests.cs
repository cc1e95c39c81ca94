/*
 * Builds motion-sensor records in memory and checks how they are read in three ways: from an
 * old-format file, from a new-format partition, and directly by the old-format extractor. Each
 * record covers 10 ms. The accelerometer and gyroscope x values equal the ms, so a window's
 * expected x values are just its range of ms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace FileViewer.Tests
{
    public class MotionSensorTests
    {
        /// <summary>
        /// A motion record every 10 ms: 10 accelerometer and gyroscope samples of 3 axes (x of
        /// each counts the ms), and the magnetometer samples due at its rate.
        /// </summary>
        private static List<(int Ms, short[] Words)> Records(int durationMs, double magnetometerHz, long clockStartMs)
        {
            var records = new List<(int, short[])>();
            var magnetometerDone = 0;
            // A record starts every 10 ms while a whole one fits, so 262144 ms gives records at 0
            // to 262130.
            for (int ms = 0; ms + 10 <= durationMs; ms += 10)
            {
                var accelerometer = Enumerable.Range(0, 10).SelectMany(i => new[] { (ms + i) % 30000, 500, -1000 });
                var gyroscope = Enumerable.Range(0, 10).SelectMany(i => new[] { (ms + i) % 30000, 7, -100 });
                // These are the magnetometer samples whose time falls by the record's end, less
                // those already written. At 111.11111 Hz the records ending at 10 to 90 ms get 1
                // each and the one ending at 100 ms gets 2, about 11 in every 100 ms.
                var due = (int)((ms + 10) * magnetometerHz / 1000) - magnetometerDone;
                magnetometerDone += due;
                var magnetometer = Enumerable.Range(0, due).SelectMany(i => new[] { 300, -300, 150 });
                var timestamp = (int)((clockStartMs + ms) * 16);
                // Words 6 to 8 are the accelerometer, gyroscope and magnetometer word counts: 30,
                // 30 and 3 per magnetometer sample. The last two words are the low and high halves
                // of the clock ms times 16.
                var header = new[] { 13579, 24680, 12, 42, 72, 0, 30, 30, 3 * due, 0, timestamp & 0xFFFF, timestamp >> 16 };
                // unchecked wraps words above 32767, such as a large low timestamp half, into
                // short.
                records.Add((ms, header.Concat(accelerometer).Concat(gyroscope).Concat(magnetometer).Select(word => unchecked((short)word)).ToArray()));
            }
            return records;
        }

        [Fact]
        public void OldFormatMotionSensorWindowWithItsNullPointsAndSlowMagnetometer()
        {
            // MS9: one column at 32 kHz, 262.144 s a file; the records stand at their time.
            var column = new short[16777216 / 2];
            foreach (var (ms, words) in Records(262144, 111.11111, 0))
                words.CopyTo(column, ms * 32);
            var files = TestRecordings.WriteOld(TestRecordings.NewFolder(), "MS9", 1, 1, (n, c) => column[n]);
            var (form, processor) = TestRecordings.Open(files);
            using (form)
            {
                // Window from 0.5 s lasting 0.1 s: accelerometer x reads 500 to 599, and at about
                // 111 Hz there are 11 magnetometer samples.
                processor.ControllerModel.UpdateMultipleProperties(0.5f, 0.1f);
                var model = processor.MotionSensorModel;
                Assert.Equal(Enumerable.Range(500, 100).Select(ms => (float)ms), model.AccelerometerData[0]);
                Assert.All(model.GyroscopeData[1], value => Assert.Equal(7, value));
                Assert.Equal(11, model.MagnetometerData[2].Length);

                // A 0.1 s window from 262.09 s runs past the last record, which ends at 262.14 s,
                // so its final 50 ms hold no accelerometer points.
                processor.ControllerModel.UpdateStartTime(262.09f);
                Assert.Equal(50, processor.MotionSensorModel.NullAccelerometerPoints);
            }
        }

        [Fact]
        public void NewFormatMotionSensorPartitionOnTheLoggerClock()
        {
            // The partition carries 32 bytes in each 1 ms block. Each 204-byte record, with 10
            // magnetometer samples, starts at its own ms within the 320 bytes of its 10 blocks.
            var stream = new byte[200 * 32];
            // Times start at StartOfClockInMs, the clock WriteNew puts in block 0's header, so
            // record times line up with the blocks.
            foreach (var (ms, words) in Records(200, 1000, TestRecordings.StartOfClockInMs))
                Buffer.BlockCopy(words, 0, stream, ms * 32, words.Length * 2);
            var files = TestRecordings.WriteNew(TestRecordings.NewFolder(), LoggerType.MouseLog16, 16, 200, (n, c) => 0,
                (2, 32, block => stream.Skip(block * 32).Take(32).ToArray()));
            var (form, processor) = TestRecordings.Open(files);
            using (form)
            {
                processor.ControllerModel.UpdateMultipleProperties(0.05f, 0.1f);
                var model = processor.MotionSensorModel;
                Assert.Equal(Enumerable.Range(50, 100).Select(ms => (float)ms), model.AccelerometerData[0]);
                Assert.Equal(100, model.MagnetometerData[0].Length);
                Assert.All(model.MagnetometerData[0], value => Assert.Equal(300, value));
            }
        }

        [Fact]
        public void AnEmptyFirstRecordIsLeftOutOfEverySensorAndAWindowPastTheDataHoldsItsLengthOfZeros()
        {
            // The first record, at 0 ms, has no samples.
            var records = Records(200, 1000, 0);
            // Keeps only the 12 header words and zeros the three sample counts.
            records[0] = (0, records[0].Words.Take(12).Select((word, i) => i >= 6 && i <= 8 ? (short)0 : word).ToArray());
            var words = records.SelectMany(record => record.Words).ToArray();
            var bytes = new byte[words.Length * 2];
            Buffer.BlockCopy(words, 0, bytes, 0, bytes.Length);
            var extractor = new DataProcessors.OldFileFormatDataExtractor();

            var data = extractor.ExtractMotionSensorData(bytes, 0.05f, 0.1f, 0, 0);
            // Only the x axes are compared. Both count the ms, so they match only if the empty
            // record shifts neither sensor.
            Assert.Equal(data.AccelerometerData.Where((value, i) => i % 3 == 0), data.GyroscopeData.Where((value, i) => i % 3 == 0));

            // A window from 0.5 s lies past the 200 ms of records, so all 100 ms × 3 axes come
            // back as zeros and null points.
            var past = extractor.ExtractMotionSensorData(bytes, 0.5f, 0.1f, 0, 0);
            Assert.Equal(new short[300], past.AccelerometerData);
            Assert.Equal(300, past.NullAccelerometerPoints);
        }
    }
}
