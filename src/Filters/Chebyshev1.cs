using NWaves.Filters.Base;

namespace FileViewer.Filters
{
    /// <summary>
    /// A Chebyshev type I filter: ripple in the pass band.
    /// </summary>
    public class Chebyshev1 : Filter
    {
        public double PassBandRipple { get; }

        public Chebyshev1(double passBandRipple, string name, float samplingFrequency, int order, FilterCutoff cutoff)
            : base(name, samplingFrequency, order, cutoff)
        {
            PassBandRipple = passBandRipple;
        }

        protected override TransferFunction Design(FilterPassType passType, double low, double high, int order)
        {
            switch (passType)
            {
                case FilterPassType.LowPass: return new NWaves.Filters.ChebyshevI.LowPassFilter(low, order, PassBandRipple).Tf;
                case FilterPassType.HighPass: return new NWaves.Filters.ChebyshevI.HighPassFilter(low, order, PassBandRipple).Tf;
                case FilterPassType.BandPass: return new NWaves.Filters.ChebyshevI.BandPassFilter(low, high, order, PassBandRipple).Tf;
                default: return new NWaves.Filters.ChebyshevI.BandStopFilter(low, high, order, PassBandRipple).Tf;
            }
        }
    }
}
