using System.Numerics;
using NWaves.Filters.ChebyshevI;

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

        protected override Complex[] Poles(int order) => PrototypeChebyshevI.Poles(order, PassBandRipple);
    }
}
