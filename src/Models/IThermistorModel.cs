/*
 * Thermistor model contract: raw-to-degrees conversion, nested float lists to plot, a null-point
 * count and a ThermistorStructure.
 */
using System.Collections.Generic;

namespace FileViewer.Models
{
    /// <summary>
    /// Defines the thermistor data
    /// </summary>
    interface IThermistorModel
    {
        int NumberOfNullPoints { get; set; }

        void ConvertRawToDegrees();

        List<List<float>> DataToPlot { get; set; }

        FileViewer.DataProcessors.ThermistorStructure ThermistorStruct { get; set; }
    }
}
