// Stand-in for the Intel IPP C# wrappers (CSIntel.Ipp): the IIR state, laid out by sp in the
// caller's buffer as this header followed by the taps and the delay line.
namespace CSIntel.Ipp
{
    /// <summary>
    /// State of a cascade of biquads: the number of sections; 6 normalized taps per section and
    /// 2 delay values per section follow it in the same buffer.
    /// </summary>
    public struct IppsIIRState_32f
    {
        public int NumberOfBiquads;
    }
}
