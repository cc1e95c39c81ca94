// Stand-in for the Intel IPP C# wrappers (CSIntel.Ipp): the core call that names a status.
namespace CSIntel.Ipp
{
    /// <summary>
    /// Core calls.
    /// </summary>
    public static class core
    {
        /// <summary>
        /// The name of a status.
        /// </summary>
        public static string ippGetStatusString(IppStatus status) => status.ToString();
    }
}
