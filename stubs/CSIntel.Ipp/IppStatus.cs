// Stand-in for the Intel IPP C# wrappers (CSIntel.Ipp), which no registry here serves: the
// statuses that FileViewer's IntelFilters reads, with the values IPP documents for them.
namespace CSIntel.Ipp
{
    /// <summary>
    /// Status codes returned by the IPP signal processing calls.
    /// </summary>
    public enum IppStatus
    {
        ippStsIIROrderErr = -25,
        ippStsScaleRangeErr = -13,
        ippStsDivByZeroErr = -10,
        ippStsNullPtrErr = -8,
        ippStsNoErr = 0
    }
}
