using NWaves.Filters.Base;

namespace FileViewer.Filters
{
    /// <summary>
    /// A Chebyshev type II filter: ripple in the stop band, attenuated by StopBandAttenuationDb.
    /// </summary>
    public class Chebyshev2 : Filter
    {
        public double StopBandAttenuationDb { get; }

        public Chebyshev2(double stopBandAttenuationDb, string name, float samplingFrequency, int order, FilterCutoff cutoff)
            : base(name, samplingFrequency, order, cutoff)
        {
            StopBandAttenuationDb = stopBandAttenuationDb;
        }

        protected override TransferFunction Design(FilterPassType passType, double low, double high, int order)
        {
            switch (passType)
            {
                case FilterPassType.LowPass: return new NWaves.Filters.ChebyshevII.LowPassFilter(low, order, StopBandAttenuationDb).Tf;
                case FilterPassType.HighPass: return new NWaves.Filters.ChebyshevII.HighPassFilter(low, order, StopBandAttenuationDb).Tf;
                case FilterPassType.BandPass: return new NWaves.Filters.ChebyshevII.BandPassFilter(low, high, order, StopBandAttenuationDb).Tf;
                default: return new NWaves.Filters.ChebyshevII.BandStopFilter(low, high, order, StopBandAttenuationDb).Tf;
            }
        }
    }
}
