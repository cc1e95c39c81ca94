namespace FileViewer.Filters
{
    /// <summary>
    /// The band of a band pass or band stop filter: its center and width, in Hz.
    /// </summary>
    public class FilterBandType : FilterCutoff
    {
        public double CenterFrequency { get; }
        public double Bandwidth { get; }
        public override double LowFrequency => CenterFrequency - Bandwidth / 2;
        public override double HighFrequency => CenterFrequency + Bandwidth / 2;

        public FilterBandType(double centerFrequency, double bandwidth, FilterPassType passType) : base(passType)
        {
            CenterFrequency = centerFrequency;
            Bandwidth = bandwidth;
        }
    }
}
