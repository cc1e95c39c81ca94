using CSIntel.Ipp;
using System;
using System.Windows.Forms;

namespace FileViewer.FilterClasses
{
    /// <summary>
    /// Uses Intel IPP library functions for fast IIR filtering/
    /// </summary>
    class IntelFilters
    {
        /// <summary>
        /// A non-zero state pointer marks a filter as set up. The IPP state lives inside pBuf, so
        /// both are released together.
        /// </summary>
        IntPtr ptrIIRFilterState;
        IntPtr pBuf;

        /// <summary>
        /// Releases resources claimed by the FIR/IIR objects. 
        /// Call to avoid memory leak.
        /// </summary>
        public void Dispose()
        {
            // Only the buffer is freed, because the state pointer points into it.
            if (ptrIIRFilterState != IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBuf);
                ptrIIRFilterState = IntPtr.Zero;
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Setting up IIR Filter function
        /// </summary>
        /// <param name="coefficients">Filter coefficients.  Should look like:  
        /// [b0_1 b1_1 b2_1 a0_1 a1_1 a2_1 ... b0_n b1_n b2_n a0_n a1_n a2_n], the numerator and
        /// denominator of each section</param>
        /// <param name="numberOfCascades"> Number of sections of second order polynomials</param>
        public void SetUpIntelFilter(double[] coefficients, int numberOfCascades)
        {
            // Setting up again releases the buffer from the previous setup before a new one is
            // allocated.
            if (ptrIIRFilterState != IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pBuf);
            }

            // Convert double coefficients to float
            var newCoefficients = Array.ConvertAll(coefficients, x => (float)x);
            // Each biquad takes 6 coefficients, so coefficients needs 6 * numberOfCascades
            // entries. Two cascades need 12.
            var numberOfBiquads = numberOfCascades;
            // Two delay values per biquad, all starting at zero so the output begins from rest.
            var delayLineArray = new float[numberOfBiquads * 2];
            for (var counter = 0; counter < delayLineArray.Length; counter++)
            {
                delayLineArray[counter] = 0.0f;
            }
            unsafe
            {
                var iirStateBufferSize = 0;
                // Obtain buffer and state size
                var ippStatusBufferState = sp.ippsIIRGetStateSize_BiQuad_32f(numberOfBiquads, &iirStateBufferSize);
                // Error statuses only show a message box. Execution carries on and still allocates
                // a buffer of the reported size.
                switch (ippStatusBufferState)
                {
                    case IppStatus.ippStsIIROrderErr: // Number of biquads less than or equal to zero.
                        MessageBox.Show("Error: Number of biquads is <= 0.",
                            "Invalid number of biquads.",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        break;
                    case IppStatus.ippStsNullPtrErr: // Null pointer encountered.
                        MessageBox.Show("Error: null pointer entered.", "Null pointer", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        break;
                    case IppStatus.ippStsNoErr: // ippStatus = 0, No error.
                        break;
                }

                // Allocate buffer
                pBuf = System.Runtime.InteropServices.Marshal.AllocHGlobal(iirStateBufferSize);
                fixed (float* coef_p = newCoefficients)
                fixed (float* del_Line = delayLineArray)
                {
                    IppsIIRState_32f* pState;
                    var statusAllocateIIRState =
                        sp.ippsIIRInit_BiQuad_32f(&pState, coef_p, numberOfBiquads,del_Line,(byte*) pBuf);
                    switch (statusAllocateIIRState)
                    {
                        case IppStatus.ippStsIIROrderErr: // Number of biquads less than or equal to zero.
                            MessageBox.Show("Error: Number of biquads is <= 0.",
                                "Invalid number of biquads.",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            break;
                        case IppStatus.ippStsDivByZeroErr: // A0, An,0 or Bn,0 is equal to 0.
                            MessageBox.Show("Error: A0, An,0 or Bn,0 is equal to 0.",
                                "Invalid coefficients.",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            break;
                        case IppStatus.ippStsNullPtrErr: // Null pointer encountered.
                            MessageBox.Show("Error: null pointer entered.", "Null pointer",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            break;
                        case IppStatus.ippStsNoErr: // ippStatus = 0, No error.
                            break;
                    }
                    // The state is kept across calls, so each ImplementFilter call continues from
                    // the delay values left by the previous block.
                    ptrIIRFilterState = (IntPtr)pState;
                }
            }
        }

        /// <summary>
        /// Apply filter returns filtered data
        /// </summary>
        /// <param name="neuralData"></param>
        /// <returns></returns>
        public float[] ImplementFilter(float[] neuralData)
        {
            // The output has the same length as the input. An empty array gives an empty result.
            int nNeuralData = neuralData.Length;
            // Filter data using IIR filter I set up
            var filteredData = new float[nNeuralData]; // Filtered data.
            unsafe
            {
                IppsIIRState_32f* pState = (IppsIIRState_32f*)ptrIIRFilterState;
                fixed (float* source_p = neuralData)
                fixed (float* filtered_p = filteredData)
                {
                    IppStatus status = sp.ippsIIR_32f(source_p, filtered_p, nNeuralData, pState);
                    // Only the two statuses listed are handled, and any other status is passed
                    // over without a message.
                    switch (status)
                    {                    
                        case IppStatus.ippStsScaleRangeErr: // Internal filter error
                            MessageBox.Show("Filter error", "Filter error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case IppStatus.ippStsNoErr: // ippStatus = 0, No Error
                            break;
                    }
                }
            }

            return filteredData;
        }
    }
}
