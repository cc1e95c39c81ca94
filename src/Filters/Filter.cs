using System;
using System.Collections.Generic;
using NWaves.Filters.Base;
using NWaves.Filters.Fda;

namespace FileViewer.Filters
{
    /// <summary>
    /// An IIR filter designed at a sampling frequency and handed to IntelFilters as second-order
    /// sections, 6 coefficients [b0 b1 b2 a0 a1 a2] each.
    /// </summary>
    public abstract class Filter
    {
        private const int CoefficientsPerSection = 6;

        public string FilterName { get; }
        public float SamplingFrequency { get; }
        public int Order { get; }
        public FilterCutoff Cutoff { get; }
        public FilterPassType FilterPassType => Cutoff.FilterPassType;
        public double UserRequestedCutoffFrequency => (Cutoff as FilterHighLowPass)?.CutoffFrequency ?? 0;
        public double UserRequestedCenterFrequency => (Cutoff as FilterBandType)?.CenterFrequency ?? 0;
        public double UserRequestedBandwidth => (Cutoff as FilterBandType)?.Bandwidth ?? 0;
        public double[] Coefficients { get; private set; }
        public int NumberOfCascades { get; private set; }

        protected Filter(string name, float samplingFrequency, int order, FilterCutoff cutoff)
        {
            FilterName = name;
            SamplingFrequency = samplingFrequency;
            Order = order;
            Cutoff = cutoff;
        }

        /// <summary>
        /// Designs the filter and splits it into second-order sections. A band filter of order n
        /// has n poles, so its low pass prototype has order n / 2.
        /// </summary>
        public void GetCoefficients()
        {
            var isBand = FilterPassType == FilterPassType.BandPass || FilterPassType == FilterPassType.BandStop;
            var transferFunction = Design(FilterPassType, Cutoff.LowFrequency / SamplingFrequency,
                Cutoff.HighFrequency / SamplingFrequency, isBand ? Math.Max(Order / 2, 1) : Order);
            var sections = DesignFilter.TfToSos(transferFunction);
            var coefficients = new List<double>(sections.Length * CoefficientsPerSection);
            foreach (var section in sections)
            {
                coefficients.AddRange(ToSecondOrder(section.Numerator));
                coefficients.AddRange(ToSecondOrder(section.Denominator));
            }
            Coefficients = coefficients.ToArray();
            NumberOfCascades = sections.Length;
        }

        private static double[] ToSecondOrder(double[] polynomial)
        {
            var result = new double[3];
            Array.Copy(polynomial, result, Math.Min(polynomial.Length, 3));
            return result;
        }

        /// <summary>
        /// The transfer function of the filter; frequencies are normalized to the sampling frequency.
        /// </summary>
        protected abstract TransferFunction Design(FilterPassType passType, double low, double high, int order);
    }
}
