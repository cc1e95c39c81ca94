using System.Collections.Generic;

namespace FileViewer.DataProcessors
{
    /// <summary>
    /// A window of thermistor samples: four channels of raw codes, timestamps in ms from the window
    /// start, and the count of padded points at the end.
    /// </summary>
    public struct ThermistorStructure
    {

        public List<List<ushort>> thermistorData;
        public List<uint> timestamps;
        public float samplingFrequency;
        public int numberOfNullPoints;
        public List<float> firstValues;

        public ThermistorStructure(List<List<ushort>> thermistorData, List<uint> timestamps, float samplingFrequency, int numberOfNullPoints, List<float> firstValues)
        {
            this.thermistorData = thermistorData;
            this.timestamps = timestamps;
            this.samplingFrequency = samplingFrequency;
            this.numberOfNullPoints = numberOfNullPoints;
            this.firstValues = firstValues;
        }

    }
}
