using System;
using System.Numerics;
using NWaves.Filters.ChebyshevII;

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

        /// <summary>
        /// NWaves takes for its ripple r the Chebyshev type I ripple whose poles, inverted, are these:
        /// 10^(r/10) - 1 = 1 / (10^(A/10) - 1) for an attenuation of A dB. The cutoff is the edge of
        /// the stop band.
        /// </summary>
        protected override Complex[] Poles(int order) =>
            PrototypeChebyshevII.Poles(order, -10 * Math.Log10(1 - Math.Pow(10, -StopBandAttenuationDb / 10)));

        protected override Complex[] Zeros(int order) => PrototypeChebyshevII.Zeros(order);
    }
}
