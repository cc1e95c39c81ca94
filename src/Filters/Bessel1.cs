/*
 * Supplies Filter with NWaves' analog Bessel prototype poles and keeps the base class default of
 * no finite zeros.
 */
using System.Numerics;
using NWaves.Filters.Bessel;

namespace FileViewer.Filters
{
    /// <summary>
    /// A Bessel filter: flat group delay.
    /// </summary>
    public class Bessel1 : Filter
    {
        public Bessel1(string name, float samplingFrequency, int order, FilterCutoff cutoff)
            : base(name, samplingFrequency, order, cutoff) { }

        protected override Complex[] Poles(int order) => PrototypeBessel.Poles(order);
    }
}
