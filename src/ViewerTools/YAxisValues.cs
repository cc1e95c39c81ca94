using System;
using System.Collections.Generic;
using System.Linq;

namespace FileViewer.ViewerTools
{
    /// <summary>
    /// A value axis with evenly spaced labels, repeated down each of Rows rows that each span the
    /// whole range; a label between two rows is the top of the one below.
    /// </summary>
    public class YAxisValues : YAxis
    {
        private int NumberOfLabels { get; }

        public int Rows { get; set; } = 1;

        public YAxisValues(int numberOfLabels)
        {
            NumberOfLabels = numberOfLabels;
        }

        public override IEnumerable<(string Label, float Fraction)> Labels =>
            Enumerable.Range(0, (NumberOfLabels - 1) * Rows + 1).Select(i =>
            {
                var inRow = (i - (NumberOfLabels - 1) * Math.Min(i / (NumberOfLabels - 1), Rows - 1)) / (float)(NumberOfLabels - 1);
                return ((MaxValue - inRow * (MaxValue - MinValue)).ToString("F" + ScaleExponent), i / (float)((NumberOfLabels - 1) * Rows));
            });
    }
}
