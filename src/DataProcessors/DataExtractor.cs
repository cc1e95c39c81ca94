/*
 * Cuts windows out of recorded data held in memory. For the neural stream it turns a start time
 * and span into byte offsets of 16-bit samples interleaved across channels, adds extra points
 * before and after the view, and can then pull one channel out of that block. For the
 * motion-sensor column it locates each record by its two-value header, gathers the records'
 * accelerometer, gyroscope and magnetometer samples and timestamps, and trims each sensor to the
 * view. Derived classes supply only the magnetometer sample rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileViewer.Constants;

namespace FileViewer.DataProcessors
{
    internal abstract class DataExtractor
    {
        #region Extract the relevant data from the file

        /// <summary>
        /// Returns the view plus up to preViewPoints frames before and postViewPoints frames after
        /// it, where a frame is one 2-byte sample per channel. startOfViewData gives the view's
        /// first frame in the result, numberOfNullPoints (written only when the view runs past the
        /// data) counts missing trailing frames, and numberOfPostViewPoints counts the post-view
        /// frames actually included.
        /// </summary>
        internal byte[] ExtractByteDataToProcess(byte[] byteData, float frequency, float startTimeInS, float timeSpanInS,
            float startTimeOfDataInMs, int totalNumberOfChannels, ref int startOfViewData, ref int numberOfNullPoints, ref int numberOfPostViewPoints,
            int preViewPoints = 0, int postViewPoints = 0)
        {
            if (totalNumberOfChannels <= 0) throw new NoChannelsFoundException("No channels were found in these files");

            var dataStartTimeInS = startTimeInS - startTimeOfDataInMs / 1000;
            var bytesPerSecond = frequency * totalNumberOfChannels * 2;

            // Byte offset of the view start within the data in memory, clamped to 0 when the view
            // begins before the data does.
            var preViewIndex = Math.Max((int)Math.Round(dataStartTimeInS * bytesPerSecond, MidpointRounding.AwayFromZero), 0); //Need to make sure it doesn't exceed negative range
            // Snaps the offset to a whole frame so later offsets land on channel 0. Example: 1000
            // Hz and 4 channels give 8000 bytes/s; 0.25 s into the data gives 2000 bytes, 250
            // frames, offset 2000.
            preViewIndex = (int)(Math.Round(preViewIndex / (float)(totalNumberOfChannels * 2))) * totalNumberOfChannels * 2;

            //Requested before view start time incase of filtered buffers.
            var preViewPointsInBytes = preViewPoints * totalNumberOfChannels * 2;
            var startIndex = preViewIndex - preViewPointsInBytes;
            // With fewer than preViewPoints frames before the view, only those are taken. Example:
            // view at frame 30 with 100 points asked gives startIndex 0 and startOfViewData 30.
            if (startIndex < 0)
            {
                preViewPointsInBytes = preViewIndex;
                startOfViewData = preViewPointsInBytes / (totalNumberOfChannels * 2);
                startIndex = 0;
            }
            else
                startOfViewData = preViewPoints;

            //Extract the length of the view - equal to timespan
            var bytesInView = (int)(Math.Round(timeSpanInS * bytesPerSecond / (totalNumberOfChannels * 2)) * totalNumberOfChannels * 2);

            //Requested after view end time incase of filtered buffers.
            var postViewPointsInBytes = postViewPoints * totalNumberOfChannels * 2;

            //Return the final array which is the requested data, zero padded if no data is recorded and truncated where nessecary.
            if (startIndex + preViewPointsInBytes + bytesInView > byteData.Length)
            {
                // The view itself overruns the recorded data, so no post-view frames are returned.
                numberOfPostViewPoints = 0;

                //If data requested starts before data recorded or ends after data recorded, null values (65535) are recorded
                var extractedByteData = new byte[preViewPointsInBytes + bytesInView];
                var returnedByteData = new byte[0];

                // If SubArray throws here, null is returned instead of a buffer.
                try
                {
                    returnedByteData = byteData.SubArray(startIndex, byteData.Length - startIndex);
                }
                catch { return null; }
                // Recorded bytes fill the front of the full-length buffer; the part past the data
                // is left as allocated.
                Buffer.BlockCopy(returnedByteData, 0, extractedByteData, 0, returnedByteData.Length);
                // Example: with 4 channels and the view ending 800 bytes past the data, 800 / 8 =
                // 100 frames are missing.
                numberOfNullPoints = (startIndex + preViewPointsInBytes + bytesInView - byteData.Length) / (totalNumberOfChannels * 2);
                return extractedByteData;
            }

            // The view fits but the post-view buffer does not, so it is cut to the bytes left.
            // Example: 80 bytes left with 4 channels gives 10 post-view frames.
            if (startIndex + preViewPointsInBytes + bytesInView + postViewPointsInBytes > byteData.Length)
            {
                postViewPointsInBytes = byteData.Length - (startIndex + preViewPointsInBytes + bytesInView);
                numberOfPostViewPoints = postViewPointsInBytes / (totalNumberOfChannels * 2);
                return byteData.SubArray(startIndex, (preViewPointsInBytes + bytesInView + postViewPointsInBytes));
            }

            numberOfPostViewPoints = postViewPointsInBytes / (totalNumberOfChannels * 2);
            return byteData.SubArray(startIndex, (preViewPointsInBytes + bytesInView + postViewPointsInBytes));
        }

        /// <summary>
        /// Copies two bytes starting at channelToExtract*2, then jumps one frame ahead. Example:
        /// with 3 channels, channel 1 takes bytes 2-3, 8-9, 14-15 and so on.
        /// </summary>
        internal byte[] ExtractChannel(byte[] byteData, int channelToExtract, int totalNumberOfChannels)
        {
            if (totalNumberOfChannels <= 0) throw new NoChannelsFoundException("No channels were found in these files");
            if (channelToExtract >= totalNumberOfChannels || channelToExtract < 0) throw new NoChannelsFoundException("Invalid channel to extract");

            // A single-channel buffer is returned as the same array, not a copy.
            if (totalNumberOfChannels == 1) return byteData;

            var singleChannelByteData = new byte[byteData.Length / totalNumberOfChannels];
            var currentIndex = channelToExtract * 2; //start at the first value (for each channel)
            var arrayIndex = 0;
            while (currentIndex < byteData.Length)
            {
                singleChannelByteData[arrayIndex] = byteData[currentIndex];
                singleChannelByteData[arrayIndex + 1] = byteData[currentIndex + 1];
                currentIndex += totalNumberOfChannels * 2;
                arrayIndex += 2;
            }
            return singleChannelByteData;
        }

        /// <summary>
        /// Record positions are found once and reused for every sensor, so samples, counts and
        /// timestamps line up record by record.
        /// </summary>
        public MotionSensorRawData ExtractMotionSensorData(byte[] motionSensorColumn, float startTimeInS, float timeSpanInS, float startTimeOfDataInMs, int firstNeuralTimestamp)
        {
            var shortMotionSensorColumn = new short[motionSensorColumn.Length / 2];
            Buffer.BlockCopy(motionSensorColumn, 0, shortMotionSensorColumn, 0, motionSensorColumn.Length);

            var headerIdentifier = new short[] { ConstantValues.MotionSensor.ConstId1, ConstantValues.MotionSensor.ConstId2 };
            var dataIndices = shortMotionSensorColumn.FindSubarray(headerIdentifier);
            // A record cut off by the end of the data in memory is left out: its header or one of
            // its three sensors' data (start at offsets 2-4, count at 6-8) would run past the end.
            dataIndices.RemoveAll(index => index + ConstantValues.MotionSensor.TimestampOffset + 2 > shortMotionSensorColumn.Length
                || Enumerable.Range(2, 3).Any(k => index + shortMotionSensorColumn[index + k] + shortMotionSensorColumn[index + k + 4] > shortMotionSensorColumn.Length));

            if (dataIndices.Count() == 0) throw new BlockIdentifiersNotFoundException("Incorrect file format - no blocks found");

            var motionSensorStructure = new MotionSensorStructure(shortMotionSensorColumn, dataIndices);
            // Each sensor's start offset is applied to every record and its count is read per
            // record, so records may differ in length and are concatenated in order.
            var accelerometerData = ExtractMotionSensorDataByType(shortMotionSensorColumn, dataIndices, motionSensorStructure.AccelerometerStart, ConstantValues.MotionSensor.NumberOfAccelerometerPointsOffset);
            var gyroscopeData = ExtractMotionSensorDataByType(shortMotionSensorColumn, dataIndices, motionSensorStructure.GyroscopeStart, ConstantValues.MotionSensor.NumberOfGyroscopePointsOffset);
            var magnetometerData = ExtractMotionSensorDataByType(shortMotionSensorColumn, dataIndices, motionSensorStructure.MagnetometerStart, ConstantValues.MotionSensor.NumberOfMagnetometerPointsOffset);

            var accelerometerCutOff = 0;
            var magnetometerCutOff = 0;
            var gyroscopeCutOff = 0;

            // Header positions are short indices; doubling them gives byte offsets for reading
            // 32-bit timestamps from the byte column.
            var relevantDataIndices = dataIndices.ConvertAll(x => 2 * x);
            var motionDataTimestamps = ExtractMotionSensorTimestamps(motionSensorColumn, relevantDataIndices);

            var partitionLengthsAccelerometer = GetPartitionSizes(shortMotionSensorColumn, dataIndices, offset: ConstantValues.MotionSensor.NumberOfAccelerometerPointsOffset);
            var partitionLengthsGyroscope = GetPartitionSizes(shortMotionSensorColumn, dataIndices, offset: ConstantValues.MotionSensor.NumberOfGyroscopePointsOffset);
            var partitionLengthsMagnetometer = GetPartitionSizes(shortMotionSensorColumn, dataIndices, offset: ConstantValues.MotionSensor.NumberOfMagnetometerPointsOffset);

            // Offset between the first neural timestamp and the first motion record, shared by all
            // three sensors when placing samples in the view.
            var firstTimestamp = firstNeuralTimestamp - motionDataTimestamps[0];

            // Accelerometer and gyroscope are trimmed at a fixed 1000 Hz, the magnetometer at the
            // derived class's rate; each call fills its cut-off value for the result.
            var accelerometerDataTrunc = MotionSensorRawData.GetDataInView(accelerometerData, startTimeInS, startTimeOfDataInMs, firstTimestamp, timeSpanInS, 1000f, motionDataTimestamps, partitionLengthsAccelerometer, ref accelerometerCutOff, ConstantValues.MotionSensor.NumberOfAxes);
            magnetometerData = MotionSensorRawData.GetDataInView(magnetometerData, startTimeInS, startTimeOfDataInMs, firstTimestamp, timeSpanInS, GetMagnetometerFrequency(), motionDataTimestamps, partitionLengthsMagnetometer, ref magnetometerCutOff, ConstantValues.MotionSensor.NumberOfAxes);
            gyroscopeData = MotionSensorRawData.GetDataInView(gyroscopeData, startTimeInS, startTimeOfDataInMs, firstTimestamp, timeSpanInS, 1000f, motionDataTimestamps, partitionLengthsGyroscope, ref gyroscopeCutOff, ConstantValues.MotionSensor.NumberOfAxes);

            return new MotionSensorRawData(accelerometerDataTrunc, magnetometerData, gyroscopeData, accelerometerCutOff, magnetometerCutOff, gyroscopeCutOff);
        }

        /// <summary>
        /// For each record, the short at record start + offset is that sensor's sample count in the
        /// record.
        /// </summary>
        private int[] GetPartitionSizes(short[] motionSensorData, List<int> dataIndices, int offset)
        {
            var partitionLengths = new int[dataIndices.Count];
            for (int i = 0; i < dataIndices.Count; i++)
            {
                partitionLengths[i] = motionSensorData[dataIndices[i] + offset]; //Accel partition - number of points, to offset by partition in main function.
                                                                                 //Gyro and magnetometer both follow same paradigm.
            }
            return partitionLengths;
        }

        private List<int> ExtractMotionSensorTimestamps(byte[] motionSensorData, List<int> dataIndices)
        {
            var motionSensorDataTimestamps = new List<int>(dataIndices.Count);
            // Reads a 32-bit value 20 bytes after each header and divides it by
            // TimeStampDivisionFactor with integer division, giving one timestamp per record.
            for (int i = 0; i < dataIndices.Count; i++)
                motionSensorDataTimestamps.Add(BitConverter.ToInt32(motionSensorData, dataIndices[i] + 20) / ConstantValues.TimeStampDivisionFactor);
            return motionSensorDataTimestamps;
        }

        public short[] ExtractMotionSensorDataByType(short[] motionSensorData, List<int> dataIndices, int startIndex, int partitionLengthOffset)
        {
            var singleTypeOfMotionSensorData = new List<short>(50000);
            for (int i = 0; i < dataIndices.Count; i++)
            {
                var currentIndex = dataIndices[i] + startIndex;
                var numberOfVariables = motionSensorData[dataIndices[i] + partitionLengthOffset];
                var relevantData = motionSensorData.SubArray(currentIndex, numberOfVariables);
                singleTypeOfMotionSensorData.AddRange(relevantData);
            }
            return singleTypeOfMotionSensorData.ToArray();
        }

        #endregion

        //It is this that differs in the derived classes
        protected abstract float GetMagnetometerFrequency();
    }

    internal class OldFileFormatDataExtractor : DataExtractor
    {
        /// <summary>
        /// Old-format files use this fixed magnetometer rate in ExtractMotionSensorData.
        /// </summary>
        protected override float GetMagnetometerFrequency() => 111.11111f;
    }
}
