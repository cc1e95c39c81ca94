namespace FileViewer.Filters
{
    /// <summary>
    /// The cutoff of a low or high pass filter, in Hz.
    /// </summary>
    public class FilterHighLowPass : FilterCutoff
    {
        public double CutoffFrequency { get; }
        public override double LowFrequency => CutoffFrequency;
        public override double HighFrequency => CutoffFrequency;

        public FilterHighLowPass(double cutoffFrequency, FilterPassType passType) : base(passType)
        {
            CutoffFrequency = cutoffFrequency;
        }
    }
}
