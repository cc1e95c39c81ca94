using System;
using System.Collections.Generic;
using System.Linq;
using FileViewer.Constants;
using static FileViewer.Extensions;

namespace FileViewer.DataProcessors
{
    /// <summary>
    /// Stores internal file offsets of each sensor, relative to MotionSensorBlockStart
    /// </summary>
    internal struct MotionSensorStructure
    {
        /// <summary>
        /// Values are read from the first block, at short offsets 2 to 4 after its start.
        /// </summary>
        public int AccelerometerStart;
        public int GyroscopeStart;
        public int MagnetometerStart;

        public MotionSensorStructure(short[] motionSensorData, List<int> blockStartIndices)
        {
            this.AccelerometerStart = motionSensorData[blockStartIndices[0] + ConstantValues.MotionSensor.AccelerometerPartitionStartOffset];
            this.GyroscopeStart     = motionSensorData[blockStartIndices[0] + ConstantValues.MotionSensor.GyroscopePartitionStartOffset];
            this.MagnetometerStart  = motionSensorData[blockStartIndices[0] + ConstantValues.MotionSensor.MagnetometerPartitionStartOffset];
        }
    }


    /// <summary>
    /// Wrapper for motion sensor data, includes the data of all sensors as well as null points.
    /// </summary>
    internal class MotionSensorRawData
    {
        public short[] AccelerometerData  { get; private set; }
        public short[] MagnetometerData   { get; private set; }
        public short[] GyroscopeData      { get; private set; }
        public int NullAccelerometerPoints {  get; private set; }
        public int NullMagnetometerPoints {  get; private set; }
        public int NullGyroscopePoints     {  get; private set; }

        public MotionSensorRawData(short[] accelerometerData, short[] magnetometerData, short[] gyroscopeData, int nullAccelerometerPoints, int nullMagnetometerPoints, int nullGyroscopePoints)
        {
            this.AccelerometerData = accelerometerData;
            this.MagnetometerData = magnetometerData;
            this.GyroscopeData = gyroscopeData;
            this.NullAccelerometerPoints = nullAccelerometerPoints;
            this.NullGyroscopePoints = nullGyroscopePoints;
            this.NullMagnetometerPoints = nullMagnetometerPoints;
        }

        /// <summary>
        /// Cycles through sequences of timestamps and fold sizes to find out exactly where the startTime is located -- thereby calculating which nulls need to be added to the run
        /// </summary>
        /// <param name="startTimeInS"></param>
        /// <param name="startTimeOfDataInMs"></param>
        /// <param name="frequency"></param>
        /// <param name="numberOfAxes"></param>
        /// <param name="numDataPoints"></param>
        /// <param name="partitionSizes"></param>
        /// <param name="timestamps"></param>
        /// <returns></returns>
        private static int GetStartIndex(float startTimeInS, float startTimeOfDataInMs, float frequency, int numberOfAxes, int numDataPoints, int[] partitionSizes, List<int> timestamps, int msNeuralOffset)
        {
            // A leading empty partition with timestamp 0 is dropped so it does not count as the
            // first timestamp; the caller's list is left as it is for the other sensors.
            if (timestamps[0] == 0 && partitionSizes[0] == 0)
            {
                partitionSizes = SubArray<int>(partitionSizes, 1, partitionSizes.Length - 1);
                timestamps = timestamps.GetRange(1, timestamps.Count - 1);
            }
            float requestedTimeSinceFirstTimestampInMs = startTimeInS * 1000 - startTimeOfDataInMs;
			// msNeuralOffset moves the requested time forward in ms before the fold is searched.
			requestedTimeSinceFirstTimestampInMs += msNeuralOffset;
			int lastFoldToAdd = 0;

            int firstTimestamp = timestamps[0];
            // Timestamps below the first one are taken to have wrapped past midnight, so a day is
            // added to keep them ascending.
            timestamps = timestamps.ConvertAll(x => ((x >= firstTimestamp) ? x : x + ConstantValues.MotionSensor.NumberOfMsInDay));
            for (int i = 0; i < timestamps.Count; i++)
            {
                if (timestamps[i] - firstTimestamp > requestedTimeSinceFirstTimestampInMs)
                    break;
                lastFoldToAdd = i;
            }
            // samplesBeforeFold counts the samples in all full folds before the chosen one;
            // samplesIntoFold is the offset within it, rounded to whole samples times axes.
            // Example: 1 kHz, 3 axes, 12 ms in gives 36.
            int samplesBeforeFold = partitionSizes.SubArray(0, lastFoldToAdd).Sum();
            int samplesIntoFold = (int) Math.Round((requestedTimeSinceFirstTimestampInMs - (timestamps[lastFoldToAdd] - timestamps[0])) * frequency / 1000f) * numberOfAxes;
            return samplesBeforeFold + samplesIntoFold;
        }

        /// <summary>
        /// Returns selected data as an array of shorts. A null-array for every non-number is added. The number of null-points is tracked and the data (with nulls) and its count are returned.
        /// </summary>
        /// <param name="allData"></param>
        /// <param name="startTimeInS"></param>
        /// <param name="startTimeOfDataInMs"></param>
        /// <param name="timeSpanInS"></param>
        /// <param name="frequency"></param>
        /// <param name="timestamps"></param>
        /// <param name="partitionSizes"></param>
        /// <param name="nullPoints"></param>
        /// <param name="numberOfAxes"></param>
        /// <returns></returns>
        public static short[] GetDataInView(short[] allData, float startTimeInS, float startTimeOfDataInMs, int msNeuralOffset, float timeSpanInS, float frequency, List<int> timestamps, int[] partitionSizes, 
			ref int nullPoints, int numberOfAxes = 1)
        {
            // A slice taken inside the data always holds at least 2 values.
            const int avoidNull = 2;
            int startIndex = GetStartIndex(startTimeInS, startTimeOfDataInMs, frequency, numberOfAxes, allData.Length, partitionSizes, timestamps, msNeuralOffset);
            // Multiplying and then dividing by numberOfAxes cancels, so this is round(span*freq),
            // at least 1, times axes.
            int length = Math.Max((int)Math.Round(timeSpanInS * frequency * numberOfAxes / numberOfAxes), 1) * numberOfAxes;
            // Points by which the window runs past the end of the data, added as zeros; the whole
            // window when it starts past the end.
            nullPoints = Math.Min(length, Math.Max(0, startIndex + length - allData.Length));
            List<short> subArray = new List<short>(allData.Length);
            if (startIndex >= allData.Length)
            {
                subArray.AddRange(new short[nullPoints]);
            }
            else
            {
                subArray = Extensions.SubArray(allData, startIndex, Math.Max(avoidNull, length - nullPoints)).ToList();
                subArray.AddRange(new short[nullPoints]);
            }
            return subArray.ToArray();
        }
    }
}
