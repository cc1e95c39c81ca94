using System.Numerics;
using NWaves.Filters.Butterworth;

namespace FileViewer.Filters
{
    /// <summary>
    /// A Butterworth filter: maximally flat pass band.
    /// </summary>
    public class Butterworth : Filter
    {
        public Butterworth(string name, float samplingFrequency, int order, FilterCutoff cutoff)
            : base(name, samplingFrequency, order, cutoff) { }

        protected override Complex[] Poles(int order) => PrototypeButterworth.Poles(order);
    }
}
