using System;
using System.Linq;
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
            Enumerable.Range(0, count).Select(i => 20 * Math.Log10(Math.Max(filter.Response(Math.PI * i / (count - 1)).Magnitude, 1e-12))).ToArray();
    }
}
