// Stand-in for the Intel IPP C# wrappers (CSIntel.Ipp): the biquad IIR calls of ipps, doing the
// real filtering in managed code.
namespace CSIntel.Ipp
{
    /// <summary>
    /// Signal processing calls: a cascade of biquads in transposed direct form II whose delay line
    /// is kept in the state, so a second call goes on from where the first stopped.
    /// </summary>
    public static unsafe class sp
    {
        private const int TapsPerBiquad = 6;
        private const int DelaysPerBiquad = 2;

        private static float* Taps(IppsIIRState_32f* pState) => (float*)(pState + 1);

        private static float* DelayLine(IppsIIRState_32f* pState) => Taps(pState) + TapsPerBiquad * pState->NumberOfBiquads;

        /// <summary>
        /// Size in bytes of the buffer that holds the state of numBq biquads.
        /// </summary>
        public static IppStatus ippsIIRGetStateSize_BiQuad_32f(int numBq, int* pBufferSize)
        {
            if (pBufferSize == null) return IppStatus.ippStsNullPtrErr;
            if (numBq <= 0) return IppStatus.ippStsIIROrderErr;
            *pBufferSize = sizeof(IppsIIRState_32f) + sizeof(float) * (TapsPerBiquad + DelaysPerBiquad) * numBq;
            return IppStatus.ippStsNoErr;
        }

        /// <summary>
        /// Builds the state in pBuf from the taps [b0 b1 b2 a0 a1 a2] of each biquad, divided by a0,
        /// and the delay line (zeros when pDlyLine is null).
        /// </summary>
        public static IppStatus ippsIIRInit_BiQuad_32f(IppsIIRState_32f** ppState, float* pTaps, int numBq, float* pDlyLine, byte* pBuf)
        {
            if (ppState == null || pTaps == null || pBuf == null) return IppStatus.ippStsNullPtrErr;
            if (numBq <= 0) return IppStatus.ippStsIIROrderErr;
            for (int section = 0; section < numBq; section++)
                if (pTaps[section * TapsPerBiquad + 3] == 0) return IppStatus.ippStsDivByZeroErr;

            var pState = (IppsIIRState_32f*)pBuf;
            pState->NumberOfBiquads = numBq;
            float* taps = Taps(pState);
            float* delays = DelayLine(pState);
            for (int section = 0; section < numBq; section++)
            {
                float a0 = pTaps[section * TapsPerBiquad + 3];
                for (int tap = 0; tap < TapsPerBiquad; tap++)
                    taps[section * TapsPerBiquad + tap] = pTaps[section * TapsPerBiquad + tap] / a0;
            }
            for (int i = 0; i < DelaysPerBiquad * numBq; i++)
                delays[i] = pDlyLine == null ? 0 : pDlyLine[i];
            *ppState = pState;
            return IppStatus.ippStsNoErr;
        }

        /// <summary>
        /// Filters len samples of pSrc into pDst through every biquad in turn.
        /// </summary>
        public static IppStatus ippsIIR_32f(float* pSrc, float* pDst, int len, IppsIIRState_32f* pState)
        {
            if (pSrc == null || pDst == null || pState == null) return IppStatus.ippStsNullPtrErr;
            float* taps = Taps(pState);
            float* delays = DelayLine(pState);
            for (int n = 0; n < len; n++)
            {
                double x = pSrc[n];
                for (int section = 0; section < pState->NumberOfBiquads; section++)
                {
                    float* t = taps + section * TapsPerBiquad;
                    float* d = delays + section * DelaysPerBiquad;
                    double y = t[0] * x + d[0];
                    d[0] = (float)(t[1] * x - t[4] * y + d[1]);
                    d[1] = (float)(t[2] * x - t[5] * y);
                    x = y;
                }
                pDst[n] = (float)x;
            }
            return IppStatus.ippStsNoErr;
        }
    }
}
