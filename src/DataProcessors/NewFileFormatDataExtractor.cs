/*
 * Takes sensor records from raw byte buffers of the new file format and cuts them to a time window
 * for display. Records are found by their 4-byte marker, and only those whose header and payload
 * fit in the buffer are kept. The thermistor and altimeter paths gather timestamps and values,
 * then take one of three cases: no data reach the view (all zeros or nulls), data end inside the
 * view (a count of padded points), or the view lies within the data. Returned timestamps are
 * relative to the view start. The multiple-magnetometer path decodes every record into sensor,
 * axis and sample lists, checks the timestamp chain and slices by sample index at 1 kHz.
 */
using FileViewer.Constants;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using static FileViewer.Extensions;

namespace FileViewer.DataProcessors
{
    class NewFileFormatDataExtractor : DataExtractor
    {
        /// <summary>
        /// The stream throughput of the magnetometer [Hz].
        /// </summary>
        protected override float GetMagnetometerFrequency()
        {
            return 1000f;
        }


        /// <summary>
        /// Copies one partition out of each whole block into one contiguous array; a trailing
        /// partial block is dropped by the integer division. Example: 1000 bytes, block 300,
        /// partition at 24 of size 50 gives 3 blocks and 150 bytes taken from offsets 24, 324 and
        /// 624. The partition must lie inside the block, or the copy reads into the next block or
        /// past the end.
        /// </summary>
        internal byte[] ExtractByteDataByType(byte[] byteData, int partitionStart, int partitionSize, int blockSize)
        {
            var numberOfBlocks = byteData.Length / blockSize;
            byte[] result = new byte[partitionSize * numberOfBlocks];

            for (int i = 0; i < numberOfBlocks; i++)
            {
                int sourceIdx = blockSize * i + partitionStart;
                int destIdx = i * partitionSize;
                Buffer.BlockCopy(byteData, sourceIdx, result, destIdx, partitionSize);
            }
            return result;
        }

        /// <summary>
        /// Start indices of the records that begin with marker and end inside the data: a record
        /// cut off by the end of the data in memory is left out. dataSize gives the bytes that
        /// follow a record's header of headerSize bytes, from its start index.
        /// </summary>
        private static List<int> FindWholeRecords(byte[] bytes, byte[] marker, int headerSize, Func<int, long> dataSize) =>
            FindSubarray(bytes, marker).FindAll(start => start + headerSize <= bytes.Length && start + headerSize + dataSize(start) <= bytes.Length);

        #region Thermistor

        /// <summary>
        /// Extracts automatically the thermistor data from a list of bytes, marking the end of the data as starting at nullPoints.
        /// </summary>
        /// <param name="thermistorBytes"></param>
        /// <param name="nullPoints"></param>
        /// <param name="startTimeInS"></param>
        /// <param name="timeSpanInS"></param>
        /// <param name="startTimeOfDataInMs"></param>
        /// <param name="firstFileInMemory"></param>
        /// <returns></returns>
        public ThermistorStructure ExtractThermistorData(byte[] thermistorBytes, out int nullPoints, float startTimeInS, float timeSpanInS, int[] startTimeOfDataInMs, int firstFileInMemory, bool isFirstValueInitialized)
        {

            nullPoints = 0;

            // Thermistor record: marker, period in ms at 4, payload size in bytes at 8, timestamp
            // at 12, then samples from 16; a record is whole when its header plus that many bytes
            // fits.
            var blockStartIndices = FindWholeRecords(thermistorBytes, NewFileFormat.Thermistor.ConstId, NewFileFormat.Thermistor.ThermistorDataPosition,
                start => BitConverter.ToUInt32(thermistorBytes, start + NewFileFormat.Thermistor.DataCountPosition));

            // The period is read from the first record only and used for all of them; with no
            // whole record, this index throws.
            var periodMsInt = BitConverter.ToUInt32(thermistorBytes, blockStartIndices[0] + NewFileFormat.Thermistor.PeriodMsPosition);
            // Example: a period of 250 ms gives 4 Hz.
            float samplingFrequency = 1000f / periodMsInt;

            var timeStampsToAdd = new List<uint>(blockStartIndices.Count);
            var thermistorData = new List<List<ushort>>(NewFileFormat.Thermistor.NumberOfSensors);
            for (int i = 0; i < NewFileFormat.Thermistor.NumberOfSensors; i++)
                thermistorData.Add(new List<ushort>(thermistorBytes.Length));

            for (int blockIdx = 0; blockIdx < blockStartIndices.Count; blockIdx++)
            {

                // Timestamp of the record's first fold; the loop below derives those of the later
                // folds.
                uint timeStamp = BitConverter.ToUInt32(thermistorBytes, blockStartIndices[blockIdx] + NewFileFormat.Thermistor.TimestampPosition);

                timeStampsToAdd.Add(timeStamp);


                var dataCount = BitConverter.ToUInt32(thermistorBytes, blockStartIndices[blockIdx] + NewFileFormat.Thermistor.DataCountPosition);
                var bytesToAdd = SubArray(thermistorBytes, blockStartIndices[blockIdx] + NewFileFormat.Thermistor.ThermistorDataPosition, (int)dataCount);
                // Samples are 16-bit values interleaved by channel; an odd trailing byte is not
                // copied.
                ushort[] shortValues = new ushort[bytesToAdd.Length / 2];
                Buffer.BlockCopy(bytesToAdd, 0, shortValues, 0, bytesToAdd.Length);

                // A block without data has no fold for its header timestamp.
                if (dataCount == 0)
                {
                    // An empty record shows a message, and its header timestamp is removed so
                    // timestamps and samples stay aligned.
                    MessageBox.Show("Missing thermistor data");
                    timeStampsToAdd.RemoveAt(timeStampsToAdd.Count - 1);
                }

                // A fold is one sample from each of the 4 sensors, 8 bytes. Example: 80 bytes give
                // 10 folds, the first at the header timestamp and the others one period apart, so
                // each fold has one timestamp.
                uint nfolds = dataCount / (sizeof(ushort) * NewFileFormat.Thermistor.NumberOfSensors);

                // adding timeStamp to list till
                for (int i = 1; i < nfolds; i++)
                {
                    timeStamp += periodMsInt;
                    timeStampsToAdd.Add(timeStamp);
                }


                // Sample k goes to channel k % 4, so each channel list grows by one per fold and
                // matches the timestamp list by index.
                for (int shortIdx = 0; shortIdx < shortValues.Length; shortIdx++)
                {

                    var channel = shortIdx % NewFileFormat.Thermistor.NumberOfSensors;
                    thermistorData[channel].Add(shortValues[shortIdx]);

                }

            }

            // Absolute view start in ms: the requested start plus the start of the first file.
            // Example: 10 s and 2000 ms give 12000.
            var viewStartInMs = (uint)(startTimeInS * 1000) + (uint)startTimeOfDataInMs[0];
            var viewEndInMs = (uint)Math.Ceiling(viewStartInMs + timeSpanInS * 1000);

            // Example: 10 s at 4 Hz gives 40 points.
            int dataPointsInView = (int)Math.Ceiling(timeSpanInS * samplingFrequency);

            var firstValuesInMemory = new List<float>(NewFileFormat.Thermistor.NumberOfSensors);
            // The first samples of each channel are captured only on the first call, where it has
            // data; later calls pass an empty list on.
            if (!isFirstValueInitialized && thermistorData[0].Count > 0)
            {
                for (int channel = 0; channel < NewFileFormat.Thermistor.NumberOfSensors; channel++)
                    firstValuesInMemory.Add(thermistorData[channel][0]);
            }

            // check if the start of the file in memory is still after the start of the view, or
            // no block in memory has data.
            if (timeStampsToAdd.Count == 0 || viewStartInMs > timeStampsToAdd.Max())
            {
                // we clear the entire data and fill it w/ zeros.
                nullPoints = dataPointsInView;

                // Zero series: timestamps from 0 in steps of the period while below the span, then
                // the view length. Example: span 1 s with period 250 gives 0, 250, 500, 750, 1000,
                // then 1000 again.
                var timestamps = new List<uint>(nullPoints);

                timestamps.Add(0);

                while (timestamps.Max() < timeSpanInS * 1000)      // ms
                {
                    timestamps.Add(timestamps[timestamps.Count - 1] + periodMsInt);
                }

                timestamps.Add(viewEndInMs - viewStartInMs);

                var data = new List<List<ushort>>(NewFileFormat.Thermistor.NumberOfSensors);

                // One zero per timestamp in each channel, so all lists have the same length as the
                // timestamps.
                for (int i = 0; i < NewFileFormat.Thermistor.NumberOfSensors; i++)
                {
                    for (int timeIdx = 0; timeIdx < timestamps.Count; timeIdx++)
                    {
                        if (timeIdx == 0)
                            data.Add(new List<ushort>(timestamps.Count));
                        data[i].Add(0);
                    }
                }
                return new ThermistorStructure(data, timestamps, samplingFrequency, nullPoints, firstValues: firstValuesInMemory);
            }
            // data in memory ends before end of the view.
            else if (viewEndInMs > timeStampsToAdd.Max())
            {

                // Points from the last timestamp to the view end. Example: view 10000 to 20000 ms,
                // last timestamp 16000, 4 Hz gives 4000 / 1000 × 4 = 16.
                nullPoints = (int)Math.Ceiling((((viewStartInMs + timeSpanInS * 1000f) - timeStampsToAdd.Max()) / 1000) * samplingFrequency);

                // First sample after the view start; the sample before it is the value in force at
                // the start and is placed at relative time 0.
                var endIdx = timeStampsToAdd.FindIndex(x => x > viewStartInMs);

                var dataLists = new List<List<ushort>>(NewFileFormat.Thermistor.NumberOfSensors);

                for (int i = 0; i < NewFileFormat.Thermistor.NumberOfSensors; i++)
                    dataLists.Add(new List<ushort>(dataPointsInView));

                List<uint> sampleTimestamps = new List<uint>(dataPointsInView);

                var idx = endIdx;

                if (endIdx > 0)
                    idx = endIdx - 1;

                sampleTimestamps.Add(0);

                for (int channel = 0; channel < NewFileFormat.Thermistor.NumberOfSensors; channel++)
                {
                    // The leading sample followed by every later sample in memory; the padded tail
                    // is described only by nullPoints, not added here.
                    dataLists[channel].Add(thermistorData[channel][idx]);
                    dataLists[channel].AddRange(thermistorData[channel].ToArray().SubArray(endIdx, thermistorData[channel].Count - endIdx).ToList());
                }

                // Timestamps made relative to the view start. Example: 16000 with a start of 10000
                // becomes 6000.
                sampleTimestamps.AddRange(timeStampsToAdd.ToArray().SubArray(endIdx, (timeStampsToAdd.Count) - endIdx).ToList().ConvertAll(x => x - viewStartInMs).ToArray());

                return new ThermistorStructure(dataLists, sampleTimestamps, samplingFrequency, nullPoints, firstValuesInMemory);
            }

            // the view times are found and we are taking the exact range.

            else
            {
                var dataLists = new List<List<ushort>>(dataPointsInView);
                var timestampsInRange = new List<uint>(dataPointsInView);

                // The range is [viewStartIdx, viewEndIdx): from the first sample at or after the
                // start to the last one not after the view end.
                int viewStartIdx = timeStampsToAdd.FindIndex(x => x >= viewStartInMs);

                var idx = viewStartIdx;
                if (viewStartIdx > 0)
                    idx = viewStartIdx - 1;

                var viewEndIdx = timeStampsToAdd.FindIndex(x => x > (viewStartInMs + timeSpanInS * 1000f));

                // using ToArray and SubArray because it is significantly faster
                for (int channel = 0; channel < NewFileFormat.Thermistor.NumberOfSensors; channel++)
                {
                    dataLists.Add(new List<ushort>(dataPointsInView));
                    // Each channel gets the sample before the view at time 0, the samples in
                    // range, and the last of them repeated at the view end so the trace reaches
                    // the edge.
                    dataLists[channel].Add(thermistorData[channel][idx]);
                    dataLists[channel].AddRange(thermistorData[channel].ToArray().SubArray(viewStartIdx, viewEndIdx - viewStartIdx).ToList());
                    dataLists[channel].Add(dataLists[channel][dataLists[channel].Count - 1]);
                }

                // using ToArray and SubArray because it is significantly faster
                timestampsInRange.Add(0);
                timestampsInRange.AddRange(timeStampsToAdd.ToArray().SubArray(viewStartIdx, viewEndIdx - viewStartIdx).ToList().ConvertAll(x => x - viewStartInMs).ToArray());
                // The closing timestamp pairs with the repeated last sample.
                timestampsInRange.Add(viewEndInMs - viewStartInMs);
                nullPoints = 0;
                return new ThermistorStructure(dataLists, timestampsInRange, samplingFrequency, nullPoints, firstValuesInMemory);
            }
        }

        #endregion


        #region Altimeter

        /// <summary>
        /// Extracts automatically the altimeter data from a list of bytes.
        /// </summary>
        /// <param name="altimeterBytes"></param>
        /// <param name="nullPoints"></param>
        /// <param name="startTimeInS"></param>
        /// <param name="timeSpanInS"></param>
        /// <param name="startTimeOfDataInMs"></param>
        /// <param name="firstFileInMemory"></param>
        /// <param name="blockPeriod"></param>
        /// <returns></returns>
        public AltimeterStructure ExtractAltimeterData(byte[] altimeterBytes, out int nullPoints, float startTimeInS, float timeSpanInS, int[] startTimeOfDataInMs, int firstFileInMemory, uint blockPeriod)
        {
            nullPoints = 0;
            // blockPeriod is in ms. Example: 100 gives 10 Hz.
            float samplingFrequency = 1000f / blockPeriod;
            // Each altimeter record carries one 4-byte value right after its 16-byte header, so
            // only those 4 bytes need to fit.
            var blockStartIndices = FindWholeRecords(altimeterBytes, NewFileFormat.Altimeter.ConstId, NewFileFormat.Altimeter.AltimeterHeaderSizeInBytes, start => sizeof(uint));
            var timeStampsToAdd = new List<uint>(altimeterBytes.Length);
            var dataToAdd = new List<float>(altimeterBytes.Length);


            bool lastBlockWasEmpty = false;
            for (int i = 0; i < blockStartIndices.Count; i++)
            {

                // Records with a count of 0 add neither a timestamp nor a value, so the two lists
                // stay the same length.
                int dataCountInThisBlock = BitConverter.ToInt32(altimeterBytes, blockStartIndices[i] + NewFileFormat.Altimeter.DataCountPosition);
                if (dataCountInThisBlock == 0)
                {
                    lastBlockWasEmpty = true;
                    continue;
                }

                timeStampsToAdd.Add(BitConverter.ToUInt32(altimeterBytes, blockStartIndices[i] + NewFileFormat.Altimeter.TimestampPosition));
                // The 32-bit value is stored as a float; the branches below cast it back to uint.
                dataToAdd.Add(BitConverter.ToUInt32(altimeterBytes, blockStartIndices[i] + NewFileFormat.Altimeter.AltimeterHeaderSizeInBytes));
            }

            var viewStartInMs = (uint)(startTimeInS * 1000) + (uint)startTimeOfDataInMs[0];
            var viewEndInMs = (uint)Math.Ceiling(viewStartInMs + timeSpanInS * 1000);

            int dataPointsInView = (int)Math.Ceiling(timeSpanInS * samplingFrequency);

            // Mean over every value in memory, not only those in the view; 0 when there is none.
            var averageValue = dataToAdd.Count > 0 ? dataToAdd.Average() : 0;

            // check if the start of the file in memory is still after the start of the view, or
            // no block in memory has data.
            if (timeStampsToAdd.Count == 0 || viewStartInMs > timeStampsToAdd.Max())
            {
                // we clear the entire data and fill it w/ zeros.
                nullPoints = dataPointsInView;

                var timestamps = new List<uint>(nullPoints);

                timestamps.Add(0);

                while (timestamps.Max() < timeSpanInS * 1000)      // ms
                {
                    timestamps.Add(timestamps[timestamps.Count - 1] + blockPeriod);
                }

                timestamps.Add(viewEndInMs - viewStartInMs);
                // One null per timestamp, built the same way as the thermistor zero series.
                var data = new uint?[timestamps.Count].ToList();

                return new AltimeterStructure(data, timestamps, samplingFrequency, nullPoints, averageValue);
            }

            // data in memory ends before end of the view.
            else if (viewEndInMs > timeStampsToAdd.Max())
            {

                // Same count as for the thermistor: the ms from the last timestamp to the view
                // end, times the rate.
                nullPoints = (int)Math.Ceiling(((viewStartInMs + timeSpanInS * 1000f - timeStampsToAdd.Max()) / 1000f) * samplingFrequency);

                var endIdx = timeStampsToAdd.FindIndex(x => x > viewStartInMs);

                var data = new List<uint?>(dataPointsInView);
                var sampleTimestamps = new List<uint>(dataPointsInView);

                var idx = endIdx;

                if (endIdx > 0)
                    idx = endIdx - 1;

                sampleTimestamps.Add(0);
                // The leading value is the one in force at the view start, placed at relative time
                // 0 before the rest of the data.
                data.Add((uint)dataToAdd[idx]);
                data.AddRange(dataToAdd.ToArray().SubArray(endIdx, dataToAdd.Count - endIdx).ToList().ConvertAll(x => (uint?)x).ToArray());
                sampleTimestamps.AddRange(timeStampsToAdd.ToArray().SubArray(endIdx, (timeStampsToAdd.Count) - endIdx).ToList().ConvertAll(x => x - viewStartInMs).ToArray());
                return new AltimeterStructure(data, sampleTimestamps, samplingFrequency, nullPoints, averageValue);
            }

            // the view times are found and we are taking the exact range.

            else
            {
                var data = new List<uint?>(dataPointsInView);
                var timestampsInRange = new List<uint>(dataPointsInView);

                // we find the startIndex of all arrays
                int viewStartIdx = timeStampsToAdd.FindIndex(x => x >= viewStartInMs);

                var idx = viewStartIdx;
                if (viewStartIdx > 0)
                    idx = viewStartIdx - 1;

                // we find the endIndex of all arrays keeping an eye on the altimeter because it wil resemble the two arrays
                int viewEndIdx = timeStampsToAdd.FindIndex(x => x > (viewStartInMs + timeSpanInS * 1000f));

                // Leading value, values in range, then the last value repeated to pair with the
                // closing view-length timestamp.
                data.Add((uint)dataToAdd[idx]);
                // using ToArray and SubArray because it is significantly faster
                data.AddRange(dataToAdd.ToArray().SubArray(viewStartIdx, viewEndIdx - viewStartIdx).ToList().ConvertAll(x => (uint?)x).ToArray());
                data.Add(data[data.Count - 1]);

                // using ToArray and SubArray because it is significantly faster
                timestampsInRange.Add(0);
                timestampsInRange.AddRange(timeStampsToAdd.ToArray().SubArray(viewStartIdx, viewEndIdx - viewStartIdx).ToList().ConvertAll(x => x - viewStartInMs).ToArray());
                timestampsInRange.Add(viewEndInMs - viewStartInMs);
                nullPoints = 0;
                return new AltimeterStructure(data, timestampsInRange, samplingFrequency, nullPoints, averageValue);
            }
        }


        #endregion


        #region multiple magnetometer

        public List<List<List<int>>> ExtractMultipleMagnetometerData(byte[] multipleMagnetometerBytes, out int nullPoints, float startTimeInS, float timeSpanInS, int[] startTimeOfDataInMs, int firstFileInMemory)
        {
            var result = new List<List<List<int>>>(NewFileFormat.MultipleMagnetometer.NumberOfSensors);
            // Payload is the record count times 36 bytes: 3 sensors × 3 axes × 4 bytes. The
            // multiplication is done in long so a large count does not overflow int.
            var blockStartIndices = FindWholeRecords(multipleMagnetometerBytes, NewFileFormat.MultipleMagnetometer.ConstId, NewFileFormat.MultipleMagnetometer.HeaderSizeInBytes,
                start => (long)BitConverter.ToInt32(multipleMagnetometerBytes, start + NewFileFormat.MultipleMagnetometer.NumberOfRecordsIdx) * NewFileFormat.MultipleMagnetometer.NumberOfBytesInRecord);
            nullPoints = 0;

            if (blockStartIndices.Count == 0)
            {
                // With no record found, the result is an empty list and nullPoints stays 0.
                MessageBox.Show("No multiple magnetometer blocks were found");
                return result;
            }

            List<List<List<int>>> allData = ExtractAllMultipleMagnetometerData(multipleMagnetometerBytes, blockStartIndices);
            var timestamps = GetMultipleMagnetometerTimestamps(multipleMagnetometerBytes, blockStartIndices);

            // A broken timestamp chain only warns; the extraction goes on with the same data.
            if (CheckMultipleMagnetometerTimestamps(timestamps) != 0)

                MessageBox.Show("Unexpected multiple magnetometer timestamp value.", "Timestamp error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // First sample time relative to the start of the first file in memory.
            var timestampOfFirstSample = timestamps[0].sampleTimestamp - startTimeOfDataInMs[firstFileInMemory];

            // How far the first file in memory starts after the first file, which is the ms
            // already behind the data in memory.
            var padding = startTimeOfDataInMs[firstFileInMemory] - startTimeOfDataInMs[0];

            // At 1 kHz one ms is one sample. Example: start 5 s, first sample at 200 ms, padding
            // 3000 gives 5000 − 200 − 3000 = 1800; a negative value is clamped to 0.
            var startIndex = Math.Max((int)Math.Round(startTimeInS * 1000 - timestampOfFirstSample) - padding, 0); // translated from ms to number of samples since this file at 1 kHz

            // Example: a span of 2.5 s gives 2500 samples.
            var samplesInView = (int)Math.Round(startIndex + timeSpanInS * 1000) - startIndex;

            // Example: 4000 samples, start 1800, view 2500 gives 1800 + 2500 − 4000 = 300 zero
            // samples at the end; a start past the data zero-fills the whole view.
            if (startIndex >= allData[0][0].Count)
                nullPoints = samplesInView;
            else if (startIndex + samplesInView > allData[0][0].Count)
                nullPoints = startIndex + samplesInView - allData[0][0].Count;

            // extract relevant data
            for (int sensor = 0; sensor < NewFileFormat.MultipleMagnetometer.NumberOfSensors; sensor++)
            {
                var sensorData = new List<List<int>>(NewFileFormat.MultipleMagnetometer.NumberOfAxes);

                for (int axis = 0; axis < NewFileFormat.MultipleMagnetometer.NumberOfAxes; axis++)
                {
                    var axisData = allData[sensor][axis];
                    // Three cases per axis: the whole view past the data, valid samples then
                    // zeros, or the full slice.
                    if (nullPoints == samplesInView)
                    {
                        sensorData.Add(new int[nullPoints].ToList());
                    }
                    else if (nullPoints > 0)
                    {
                        var validData = axisData.ToArray().SubArray(startIndex, samplesInView - nullPoints).ToList();
                        validData.AddRange(new int[nullPoints].ToList());
                        sensorData.Add(validData);
                    }
                    else
                    {
                        sensorData.Add(axisData.ToArray().SubArray(startIndex, samplesInView).ToList());
                    }
                }
                result.Add(sensorData);
            }

            return result;
        }

        /// <summary>
        /// Each record's timestamp minus its own record count must equal the previous record's
        /// timestamp. Example: 1000 followed by 1250 with 250 records passes. Returns 1 at the
        /// first mismatch and 0 otherwise, including for zero or one record.
        /// </summary>
        public int CheckMultipleMagnetometerTimestamps(List<(int sampleTimestamp, int recordCount)> timeStamps)
        {
            var numberOfInvalidTimestamp = 0;
            for (int i = 0; i < timeStamps.Count - 1; i++)
            {
                if (timeStamps[i + 1].sampleTimestamp - timeStamps[i + 1].recordCount != timeStamps[i].sampleTimestamp)
                {
                    numberOfInvalidTimestamp = 1;
                    break;
                }
            }
            return numberOfInvalidTimestamp;
        }

        public List<(int sampleTimestamp, int recordCount)> GetMultipleMagnetometerTimestamps(byte[] multipleMagnetometerBytes, List<int> blockStarts)
        {
            // The value 1000 is only the starting capacity; the list grows with the record count.
            var timestamps = new List<(int sampleTimestamp, int recordCount)>(1000); // Count our some small number
            int timestampOffset = NewFileFormat.MultipleMagnetometer.TimeStampIdx;
            int recordCountOffset = NewFileFormat.MultipleMagnetometer.NumberOfRecordsIdx;
            var recordCount = 0;

            for (int blockIndex = 0; blockIndex < blockStarts.Count; blockIndex++)
            {
                recordCount = BitConverter.ToInt32(multipleMagnetometerBytes, blockStarts[blockIndex] + recordCountOffset);
                int timestamp = BitConverter.ToInt32(multipleMagnetometerBytes, blockStarts[blockIndex] + timestampOffset);
                timestamps.Add((timestamp, recordCount));
            }

            return timestamps;
        }

        /// <summary>
        /// Reads the buffer as 32-bit ints, dropping 1 to 3 trailing bytes. After the 16-byte
        /// header, each record is 9 ints ordered by sensor, then axis, so a value sits at the block
        /// start / 4 + 4 + sensor × 3 + axis and repeats every 9 ints. Block starts must be
        /// multiples of 4 because that division truncates. The result is indexed as
        /// [sensor][axis][sample], with the samples of all blocks in order.
        /// </summary>
        public List<List<List<int>>> ExtractAllMultipleMagnetometerData(byte[] multipleMagnetometerBytes, List<int> blockStarts)
        {
            int blockDataCountPosition = NewFileFormat.MultipleMagnetometer.NumberOfRecordsIdx;
            int firstRecordPosition = NewFileFormat.MultipleMagnetometer.HeaderSizeInBytes;
            int SizeOfInt32Bytes = 4;

            List<List<List<int>>> result = new List<List<List<int>>>(NewFileFormat.MultipleMagnetometer.NumberOfSensors);
            int[] RecordsAsInt32Array = new int[multipleMagnetometerBytes.Length / SizeOfInt32Bytes];
            int firstRecordPositionInInt = firstRecordPosition / SizeOfInt32Bytes;

            Buffer.BlockCopy(multipleMagnetometerBytes, 0, RecordsAsInt32Array, 0, RecordsAsInt32Array.Length * SizeOfInt32Bytes);


            for (int sensor = 0; sensor < NewFileFormat.MultipleMagnetometer.NumberOfSensors; sensor++)
            {
                var sensorData = new List<List<int>>(RecordsAsInt32Array.Length);
                for (int axis = 0; axis < NewFileFormat.MultipleMagnetometer.NumberOfAxes; axis++)
                {
                    var perAxisAllData = new List<int>();
                    for (int blockIndex = 0; blockIndex < blockStarts.Count; blockIndex++)
                    {
                        // The record count is read again from a copy of the block header for every
                        // sensor and axis.
                        var blockDataCount = BitConverter.ToInt32(SubArray(multipleMagnetometerBytes, blockStarts[blockIndex], NewFileFormat.MultipleMagnetometer.HeaderSizeInBytes), blockDataCountPosition);
                        var startIndexInRecordsArray = blockStarts[blockIndex] / SizeOfInt32Bytes + firstRecordPositionInInt + sensor * NewFileFormat.MultipleMagnetometer.NumberOfAxes + axis;

                        // reading data for this block.
                        for (int index = 0; index < blockDataCount; index++)
                        {
                            perAxisAllData.Add(RecordsAsInt32Array[startIndexInRecordsArray]);
                            startIndexInRecordsArray += NewFileFormat.MultipleMagnetometer.NumberOfSensors * NewFileFormat.MultipleMagnetometer.NumberOfAxes;
                        }
                    }

                    sensorData.Add(perAxisAllData);
                }

                result.Add(sensorData);
            }


            return result;
        }
        #endregion
    }
}
