using NWaves.Filters.Base;

namespace FileViewer.Filters
{
    /// <summary>
    /// An elliptic filter: ripple in both bands; the roll-off is its stop band attenuation in dB.
    /// </summary>
    public class Elliptic1 : Filter
    {
        public double PassBandRipple { get; }
        public double RollOff { get; }

        public Elliptic1(double rolloff, double passBandRipple, string name, float samplingFrequency, int order, FilterCutoff cutoff)
            : base(name, samplingFrequency, order, cutoff)
        {
            RollOff = rolloff;
            PassBandRipple = passBandRipple;
        }

        protected override TransferFunction Design(FilterPassType passType, double low, double high, int order)
        {
            switch (passType)
            {
                case FilterPassType.LowPass: return new NWaves.Filters.Elliptic.LowPassFilter(low, order, PassBandRipple, RollOff).Tf;
                case FilterPassType.HighPass: return new NWaves.Filters.Elliptic.HighPassFilter(low, order, PassBandRipple, RollOff).Tf;
                case FilterPassType.BandPass: return new NWaves.Filters.Elliptic.BandPassFilter(low, high, order, PassBandRipple, RollOff).Tf;
                default: return new NWaves.Filters.Elliptic.BandStopFilter(low, high, order, PassBandRipple, RollOff).Tf;
            }
        }
    }
}
