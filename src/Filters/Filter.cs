using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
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
        /// Designs the filter from the analog prototype of its type and splits it into second-order
        /// sections. A band filter of order n has n poles, so its prototype has order n / 2. The
        /// gain is set to 1 at the centre of the pass band from the sections, rounded to single
        /// precision as IntelFilters applies them, since the expanded polynomials of a slow filter
        /// of high order lose it.
        /// </summary>
        public void GetCoefficients()
        {
            double low = Cutoff.LowFrequency / SamplingFrequency, high = Cutoff.HighFrequency / SamplingFrequency;
            var isBand = FilterPassType == FilterPassType.BandPass || FilterPassType == FilterPassType.BandStop;
            var order = isBand ? Math.Max(Order / 2, 1) : Order;
            var poles = Poles(order);
            var zeros = Zeros(order);
            TransferFunction transferFunction;
            double passBandCenter = 0;
            switch (FilterPassType)
            {
                case FilterPassType.LowPass: transferFunction = DesignFilter.IirLpTf(low, poles, zeros); break;
                case FilterPassType.HighPass: transferFunction = DesignFilter.IirHpTf(low, poles, zeros); passBandCenter = Math.PI; break;
                case FilterPassType.BandPass:
                    transferFunction = DesignFilter.IirBpTf(low, high, poles, zeros);
                    passBandCenter = 2 * Math.Atan(Math.Sqrt(Math.Tan(Math.PI * low) * Math.Tan(Math.PI * high)));
                    break;
                default: transferFunction = DesignFilter.IirBsTf(low, high, poles, zeros); break;
            }
            var sections = DesignFilter.TfToSos(transferFunction);
            var coefficients = new List<double>(sections.Length * CoefficientsPerSection);
            foreach (var section in sections)
            {
                coefficients.AddRange(ToSecondOrder(section.Numerator));
                coefficients.AddRange(ToSecondOrder(section.Denominator));
            }
            Coefficients = coefficients.Select(c => (double)(float)c).ToArray();
            NumberOfCascades = sections.Length;
            var gain = Response(passBandCenter).Magnitude;
            for (int i = 0; i < 3; i++)
                Coefficients[i] /= gain;
        }

        /// <summary>
        /// The response of the sections at a frequency in radians a sample (pi is the Nyquist frequency).
        /// </summary>
        public Complex Response(double radiansPerSample)
        {
            var z = Complex.FromPolarCoordinates(1, -radiansPerSample);
            var response = Complex.One;
            for (int section = 0; section < NumberOfCascades; section++)
            {
                var c = Coefficients.Skip(CoefficientsPerSection * section).ToArray();
                response *= (c[0] + c[1] * z + c[2] * z * z) / (c[3] + c[4] * z + c[5] * z * z);
            }
            return response;
        }

        private static double[] ToSecondOrder(double[] polynomial)
        {
            var result = new double[3];
            Array.Copy(polynomial, result, Math.Min(polynomial.Length, 3));
            return result;
        }

        /// <summary>
        /// The poles of the analog low pass prototype of the given order, cutoff at 1 rad/s.
        /// </summary>
        protected abstract Complex[] Poles(int order);

        /// <summary>
        /// The zeros of the prototype; null where all of them lie at infinity.
        /// </summary>
        protected virtual Complex[] Zeros(int order) => null;
    }
}
