using System.Collections.Generic;
using System.Linq;
using FileViewer.DataProcessors;

namespace FileViewer.Models
{
    /// <summary>
    /// The thermistor data of the window in degrees Celsius; a code is a hundredth of a degree.
    /// The first values of the recording are kept from the first window that has them.
    /// </summary>
    internal class ThermistorModel : IThermistorModel
    {
        private const float CodesPerDegree = 100f;
        private List<float> firstValuesInDegrees;

        public int NumberOfNullPoints { get; set; }
        public List<List<float>> DataToPlot { get; set; }
        public ThermistorStructure ThermistorStruct { get; set; }

        /// <summary>
        /// Converts the data, and the first values, of ThermistorStruct into degrees.
        /// </summary>
        public void ConvertRawToDegrees()
        {
            var structure = ThermistorStruct;
            if (structure.thermistorData == null) return;
            if (structure.firstValues != null && structure.firstValues.Count > 0)
                firstValuesInDegrees = structure.firstValues.Select(code => code / CodesPerDegree).ToList();
            structure.firstValues = firstValuesInDegrees;
            ThermistorStruct = structure;
            NumberOfNullPoints = structure.numberOfNullPoints;
            DataToPlot = structure.thermistorData.Select(sensor => sensor.Select(code => code / CodesPerDegree).ToList()).ToList();
        }
    }
}
