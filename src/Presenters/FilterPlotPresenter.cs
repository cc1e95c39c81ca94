using System;
using System.Linq;
using System.Numerics;
using FileViewer.Filters;
using FileViewer.Models;
using FileViewer.Views;

namespace FileViewer.Presenters
{
    /// <summary>
    /// Shows the magnitude response of a filter, as its second-order sections give it, in a window
    /// of its own.
    /// </summary>
    class FilterPlotPresenter
    {
        private const int NumberOfFrequencies = 512;

        public FilterPlotPresenter(FilterModel model, Filter filter)
        {
            new FilterPlotView(filter.FilterName, MagnitudeResponseDb(filter, NumberOfFrequencies), model.Frequency / 2.0).Show();
        }

        /// <summary>
        /// The gain in dB at count frequencies evenly spaced from 0 to the Nyquist frequency.
        /// </summary>
        internal static double[] MagnitudeResponseDb(Filter filter, int count) =>
            Enumerable.Range(0, count).Select(i =>
            {
                var z = Complex.FromPolarCoordinates(1, -Math.PI * i / (count - 1));
                var response = Complex.One;
                for (int section = 0; section < filter.NumberOfCascades; section++)
                {
                    var c = filter.Coefficients.Skip(6 * section).Take(6).ToArray();
                    response *= (c[0] + c[1] * z + c[2] * z * z) / (c[3] + c[4] * z + c[5] * z * z);
                }
                return 20 * Math.Log10(Math.Max(response.Magnitude, 1e-12));
            }).ToArray();
    }
}
