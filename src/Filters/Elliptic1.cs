using System.Numerics;
using NWaves.Filters.ChebyshevI;
using NWaves.Filters.Elliptic;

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

        /// <summary>
        /// NWaves can't build the first-order prototype (of a band filter of order 2); it is the
        /// Chebyshev type I pole of the same ripple, with no finite zero.
        /// </summary>
        protected override Complex[] Poles(int order) =>
            order == 1 ? PrototypeChebyshevI.Poles(order, PassBandRipple) : PrototypeElliptic.Poles(order, PassBandRipple, RollOff);

        protected override Complex[] Zeros(int order) => order == 1 ? null : PrototypeElliptic.Zeros(order, PassBandRipple, RollOff);
    }
}
