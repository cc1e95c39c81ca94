namespace FileViewer.Filters
{
    /// <summary>
    /// The frequencies of a filter, in Hz: a cutoff, or a band around a center.
    /// </summary>
    public abstract class FilterCutoff
    {
        public FilterPassType FilterPassType { get; }

        /// <summary>
        /// The lower and upper edge in Hz; a cutoff gives the same value twice.
        /// </summary>
        public abstract double LowFrequency { get; }
        public abstract double HighFrequency { get; }

        protected FilterCutoff(FilterPassType passType)
        {
            FilterPassType = passType;
        }
    }
}
