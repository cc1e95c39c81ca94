using System;
using System.Collections.Generic;
using System.Linq;

namespace FileViewer.Models
{
    /// <summary>
    /// Data that is run through its FilterModel before it is shown: the window's data with its pre
    /// and post buffers is kept, filtered whole, and the part in view is cut out of it.
    /// </summary>
    internal abstract class FilterableModel : NotifyingModel, IFilterable
    {
        public event EventHandler OnUpdateFilteredData;

        public float Frequency { get; set; }
        public FilterModel FilterModel { get; set; }
        public int NumberOfNullPoints { get; set; }

        /// <summary>
        /// The extracted data of each channel, with the buffers, and where the view lies in it.
        /// </summary>
        protected List<double[]> RawData { get; private set; } = new List<double[]>();
        protected int StartOfView { get; private set; }
        protected int PointsInView { get; private set; }

        protected FilterableModel(FilterModel filterModel, float frequency)
        {
            FilterModel = filterModel;
            Frequency = frequency;
            FilterModel.ApplyFilters += FilterModel_ApplyFilters;
        }

        /// <summary>
        /// Takes the extracted data of a window, filters it and shows it.
        /// </summary>
        public void SetData(List<double[]> rawData, int startOfView, int pointsInView, int numberOfNullPoints)
        {
            RawData = rawData;
            StartOfView = startOfView;
            PointsInView = pointsInView;
            NumberOfNullPoints = numberOfNullPoints;
            FilterData();
        }

        /// <summary>
        /// The filtered part in view of one channel.
        /// </summary>
        protected float[] FilterInView(double[] channel, int extraPointsBefore = 0, int extraPointsAfter = 0)
        {
            var first = Math.Max(StartOfView - extraPointsBefore, 0);
            var count = Math.Min(PointsInView + extraPointsAfter + StartOfView - first, channel.Length - first);
            return FilterModel.ApplyIntelFilters(channel).Skip(first).Take(count).Select(value => (float)value).ToArray();
        }

        /// <summary>
        /// Filters the data kept and shows the result.
        /// </summary>
        protected abstract void FilterData();

        private void FilterModel_ApplyFilters(object sender, EventArgs e)
        {
            FilterData();
            OnUpdateFilteredData?.Invoke(this, EventArgs.Empty);
        }

        public void OpenFilterSelection() => FilterModel.OpenFilterSelection();

        public void SaveFilterCollection() => FilterModel.SaveFilterCollection();

        public void ImportFilterCollection() => FilterModel.ImportFilterCollection(Frequency);

        public void Dispose()
        {
            FilterModel.ApplyFilters -= FilterModel_ApplyFilters;
            FilterModel.Dispose();
        }
    }
}
