/*
 * Holds one altimeter view as ExtractAltimeterData builds it: values, null where no data exist,
 * with timestamps in ms from the view start, the sampling rate, the count of padded points and the
 * mean of all values in memory.
 */
using System.Collections.Generic;

namespace FileViewer.DataProcessors
{
    public struct AltimeterStructure
    {

        public List<uint?> altimeterData;
        public List<uint> timestamps;
        public float samplingFrequency;
        public int numberOfNullPoints;
        public double averageValue;

        public AltimeterStructure(List<uint?> altimeterData, List<uint> timestamps, float samplingFrequency, int numberOfNullPoints, double averageValue)
        {
            this.altimeterData = altimeterData;
            this.timestamps = timestamps;
            this.samplingFrequency = samplingFrequency;
            this.numberOfNullPoints = numberOfNullPoints;
            this.averageValue = averageValue;
        }
    }

}
