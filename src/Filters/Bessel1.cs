using NWaves.Filters.Base;

namespace FileViewer.Filters
{
    /// <summary>
    /// A Bessel filter: flat group delay.
    /// </summary>
    public class Bessel1 : Filter
    {
        public Bessel1(string name, float samplingFrequency, int order, FilterCutoff cutoff)
            : base(name, samplingFrequency, order, cutoff) { }

        protected override TransferFunction Design(FilterPassType passType, double low, double high, int order)
        {
            switch (passType)
            {
                case FilterPassType.LowPass: return new NWaves.Filters.Bessel.LowPassFilter(low, order).Tf;
                case FilterPassType.HighPass: return new NWaves.Filters.Bessel.HighPassFilter(low, order).Tf;
                case FilterPassType.BandPass: return new NWaves.Filters.Bessel.BandPassFilter(low, high, order).Tf;
                default: return new NWaves.Filters.Bessel.BandStopFilter(low, high, order).Tf;
            }
        }
    }
}
