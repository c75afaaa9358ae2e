/*
 * Checks cDpTubes.Get_DpSH and Get_DpRef_dist against stored results. A wrapper fixes geometry and
 * fluid, so each case varies only flow, superheat length, method flag and the SQD switch. A run
 * must return lngErr 0, a total equal to dblOUT[0], and every dblOUT slot within a relative 1e-4.
 * Error cases check the DOUBLE_UNUSED return, the warning or error code, and the message text.
 */
using System;
using clUtilities;
using logOp;
using Xunit;

namespace clTubes.Tests
{
    public class cDpTubesTests
    {
        // rippled tube 9.5/10 mm, 0.5 m of superheat, 20 kg/m3, 1.2e-5 Pa s; end cover 12 mm; 4 nozzles of 25 mm, 0.1 m long
        private static double Get_DpSH(double RMFRt, double rWM, double Lsh, double FlagDP, double[] dblOUT, bool boSQD, ref long lngErr, ref string sErrMsg)
        {
            return cDpTubes.Get_DpSH(RMFRt, rWM, 4, 0.012, 0.025, 0.1, 0.0095, 0.01, Lsh, 20, 1.2e-5, FlagDP, 0.5, 0.4, dblOUT, ref lngErr, ref sErrMsg, boSQD);
        }

        private static void AssertNear(double[] dblExpected, double[] dblActual)
        {
            for (int i = 0; i < dblExpected.Length; i++)
            {
                // Tolerance is relative to the expected value, so an expected 0, like the SQD
                // row's end-cover slot, must match exactly.
                Assert.Equal(dblExpected[i], dblActual[i], Math.Abs(dblExpected[i]) * 1e-4);
            }
        }

        [Theory]
        [InlineData(0.005, 0.2, false, new double[] { 509.489, 186.302, 12.2156, 310.971, 101.859, 212207, 5.09296, 44.2097, 44209.7, 2.21049 })]
        [InlineData(0.005, 0.2, true, new double[] { 344.363, 186.302, 0, 158.061, 101.859, 212207, 5.09296, 63.662, 53051.6, 3.1831 })]
        [InlineData(0.0002, 0.002, false, new double[] { 0.934088, 0.862299, 0.03909, 0.0326987, 1.01859, 2122.07, 0.0509296, 1.76839, 1768.39, 0.0884194 })]
        public void Get_DpSH_RippledTube(double RMFRt, double rWM, bool boSQD, double[] dblExpected)
        {
            long lngErr = 0;
            string sErrMsg = "";
            double[] dblOUT = new double[10];

            double dblDp = Get_DpSH(RMFRt, rWM, 0.5, 1, dblOUT, boSQD, ref lngErr, ref sErrMsg);

            Assert.Equal(0, lngErr);
            Assert.Equal(dblExpected[0], dblDp, dblExpected[0] * 1e-4);
            AssertNear(dblExpected, dblOUT);
        }

        [Fact]
        public void Get_DpSH_NoSuperheatLeavesNozzleDrops()
        {
            long lngErr = 0;
            string sErrMsg = "";
            double[] dblOUT = new double[10];

            double dblDp = Get_DpSH(0.005, 0.2, 0, 1, dblOUT, false, ref lngErr, ref sErrMsg);

            Assert.Equal(0, lngErr);
            Assert.Equal(0, dblOUT[1]);
            // Lsh 0 zeroes the tube drop, so the total is the end-cover and nozzle drops of the
            // first row.
            Assert.Equal(12.2156 + 310.971, dblDp, 0.01);
        }

        [Fact]
        public void Get_DpSH_Errors()
        {
            long lngErr = 0;
            string sErrMsg = "";

            // Method flag 5 is rejected as a warning; the result stays DOUBLE_UNUSED and the flag
            // is printed with one decimal.
            double dblDp = Get_DpSH(0.005, 0.2, 0.5, 5, new double[10], false, ref lngErr, ref sErrMsg);
            Assert.Equal(cGetErr.DOUBLE_UNUSED, dblDp);
            Assert.Equal((long)cExceptions.Exceptions.eRUNTIMEWarning, lngErr);
            Assert.Equal("W5507: Superheat pressure drop method 5.0 is not available", sErrMsg);

            // A nine-slot output array ends in the exception path, which overwrites the earlier
            // warning with the error code and a method-prefixed message.
            Get_DpSH(0.005, 0.2, 0.5, 1, new double[9], false, ref lngErr, ref sErrMsg);
            Assert.Equal((long)cExceptions.Exceptions.eRUNTIMEError, lngErr);
            Assert.StartsWith("Get_DpSH: ", sErrMsg);
        }

        [Theory]
        [InlineData(52, 1.2, 8890.38)]
        [InlineData(5118, 1.2, 7556.82)] // factor 0.85
        [InlineData(52, 0, 7408.65)]     // DMR taken as 1
        public void Get_DpRef_dist(long lRCode, double DMR, double dblExpected)
        {
            long lngErr = 0;
            string sErrMsg = "";

            // The expected values scale with DMR: 7408.65 × 1.2 = 8890.38, and code 5118 gives
            // 0.85 × 8890.38 = 7556.82; DMR 0 gives the same result as 1.
            Assert.Equal(dblExpected, cDpTubes.Get_DpRef_dist(100, 2, lRCode, DMR, ref lngErr, ref sErrMsg), 0.01);
        }
    }
}
