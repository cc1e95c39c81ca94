using NWaves.Filters.Base;

namespace FileViewer.Filters
{
    /// <summary>
    /// A Butterworth filter: maximally flat pass band.
    /// </summary>
    public class Butterworth : Filter
    {
        public Butterworth(string name, float samplingFrequency, int order, FilterCutoff cutoff)
            : base(name, samplingFrequency, order, cutoff) { }

        protected override TransferFunction Design(FilterPassType passType, double low, double high, int order)
        {
            switch (passType)
            {
                case FilterPassType.LowPass: return new NWaves.Filters.Butterworth.LowPassFilter(low, order).Tf;
                case FilterPassType.HighPass: return new NWaves.Filters.Butterworth.HighPassFilter(low, order).Tf;
                case FilterPassType.BandPass: return new NWaves.Filters.Butterworth.BandPassFilter(low, high, order).Tf;
                default: return new NWaves.Filters.Butterworth.BandStopFilter(low, high, order).Tf;
            }
        }
    }
}
