using FileViewer.Constants;
using FileViewer.DataProcessors;
using System;
using System.Collections.Generic;

namespace FileViewer.Models
{
    /// <summary>
    /// Holds altimeter counts and converts them to meters. The mean is converted only once per
    /// instance.
    /// </summary>
    public class AltimeterModel : IAltimeterModel
    {
        // Used to ensure the mean value is only initialized once
        public bool IsMeanInitialized;

        // The data to be shown on the plot
        public float?[] DataToPlot { get; set; }

        // The number of null datapoints, which is used when calculating the mean altimeter value
        public int NumberOfNullPoints { get; set; }

        // The Continuous frequency
        public float Frequency { get; set; }

        // The filter model
        public FilterModel FilterModel { get; set; }

        // The stucture of altimeter counts
        public AltimeterStructure AltimeterDataStruct { get; set; }

        // The measured altimeter data in meters
        public List<float> AltimeterDataMeters { get; set; }

        // The average altimeter value in meters
        public float AverageAltimeterValue { get; set; }

        public AltimeterModel()
        {
            IsMeanInitialized = false;
        }

        // Raw Altimeter data returns counts. This function converts counts to meters
        public void ConvertRawToMeters()
        {
            List<uint?> altimeterDataCounts = AltimeterDataStruct.altimeterData;

            // Null counts are skipped, so this list can be shorter than the raw list and its
            // indices need not match the raw samples.
            AltimeterDataMeters = new List<float>(altimeterDataCounts.Count);
            //Converts the altimeter values from counts to meters
            for (int index = 0; index < altimeterDataCounts.Count; index++)
            {
                uint? thisAltimeterValue = altimeterDataCounts[index];
                if (thisAltimeterValue != null)
                    AltimeterDataMeters.Add(ConvertAltimeterToMeters((float)thisAltimeterValue));

            }

            // The average is converted on the first call only; later calls do not refresh it, even
            // if SetData supplies a new structure.
            if (!IsMeanInitialized)
            {
                // The cast of averageValue throws if it is null when this first runs.
                AverageAltimeterValue = ConvertAltimeterToMeters((float)AltimeterDataStruct.averageValue);
                IsMeanInitialized = true;
            }
        }
        /// <summary>
        /// Linear map from counts to meters: counts / 40.96 gives a pressure, and each 11.5 below
        /// 101325 adds one meter. Example: 4150272 counts gives 101325, which maps to 0 m; 4145562
        /// counts gives 101210, which maps to about 10 m.
        /// </summary>
        private float ConvertAltimeterToMeters(float thisAltimeterValue)
        {
            return (((thisAltimeterValue / NewFileFormat.Altimeter.CountsPerPa) - NewFileFormat.Altimeter.AtmosphericPressureSeaLevel) / NewFileFormat.Altimeter.PaPerM);
        }
        /// <summary>
        /// This does not reset IsMeanInitialized, so AverageAltimeterValue keeps the value from the
        /// first conversion.
        /// </summary>
        public void SetData(AltimeterStructure altimeterStructure, int nullPoints)
        {
            AltimeterDataStruct = altimeterStructure;
            NumberOfNullPoints = nullPoints;
        }

    }
}
