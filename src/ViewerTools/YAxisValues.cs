using System.Collections.Generic;
using System.Linq;

namespace FileViewer.ViewerTools
{
    /// <summary>
    /// A value axis with evenly spaced labels.
    /// </summary>
    public class YAxisValues : YAxis
    {
        private int NumberOfLabels { get; }

        public YAxisValues(int numberOfLabels)
        {
            NumberOfLabels = numberOfLabels;
        }

        public override IEnumerable<(string Label, float Fraction)> Labels =>
            Enumerable.Range(0, NumberOfLabels).Select(i => i / (float)(NumberOfLabels - 1))
                .Select(fraction => ((MaxValue - fraction * (MaxValue - MinValue)).ToString("F" + ScaleExponent), fraction));
    }
}
