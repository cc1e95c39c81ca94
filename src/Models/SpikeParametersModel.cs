namespace FileViewer.Models
{
    /// <summary>
    /// The spike window before and after a crossing, in ms, and the hysteresis in uV by which the
    /// signal must come back before the next crossing counts.
    /// </summary>
    internal class SpikeParametersModel : ISpikeParametersModel
    {
        /// <summary>
        /// The longest spike window, pre and post together, in ms.
        /// </summary>
        public const int MaximumWindowMs = 10;

        public int PreSpikeMs { get; set; } = 1;
        public int PostSpikeMs { get; set; } = 1;
        public double Hysteresis { get; set; } = 20;

        /// <summary>
        /// Takes the values unless a window is negative, the two are longer than MaximumWindowMs
        /// or the hysteresis is negative.
        /// </summary>
        public bool CheckValues(int prespike, int postspike, float hysteresis)
        {
            if (prespike < 0 || postspike < 0 || prespike + postspike > MaximumWindowMs || hysteresis < 0)
                return false;
            PreSpikeMs = prespike;
            PostSpikeMs = postspike;
            Hysteresis = hysteresis;
            return true;
        }
    }
}
