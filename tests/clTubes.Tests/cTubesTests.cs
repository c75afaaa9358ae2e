/*
 * Checks cTubes: AssignTubeData's index-to-field mapping, the single-phase and vapour heat
 * transfer results, and the velocity and mass-velocity checks that append coded warnings. Success
 * is read as lngErr 0. A rejected method gives warning code 1 and DOUBLE_UNUSED; an exception
 * gives code 2 and a message prefixed with the method name.
 */
using System;
using clDeclare;
using clUtilities;
using logOp;
using Xunit;

namespace clTubes.Tests
{
    public class cTubesTests
    {
        [Fact]
        public void AssignTubeData_PutsEachIndexInItsField()
        {
            float[] flTube = new float[121];
            for (int i = 0; i < flTube.Length; i++)
            {
                // Each slot holds its own index, so every asserted field shows the index it is
                // read from: 53–57 and 68–69 plain fields, 58–66 external fins, 70–78 internal
                // fins, then 84, 119 and 120, the last of 121 slots.
                flTube[i] = i;
            }
            cTUBEData TDat = new cTUBEData();

            cTubes.AssignTubeData(TDat, flTube);

            Assert.Equal(new double[] { 53, 54, 55, 56, 57, 68, 69, 84, 119, 120 },
                new double[] { TDat.ThCond, TDat.Length, TDat.DeltaL, TDat.DEend, TDat.SextM, TDat.DIend, TDat.SintM, TDat.DHTTS, TDat.HeadAreaO, TDat.HPOr });
            Assert.Equal(new double[] { 58, 59, 60, 61, 62, 63, 64, 65, 66 },
                new double[] { TDat.tEFIN.Dbase, TDat.tEFIN.Dtip, TDat.tEFIN.Height, TDat.tEFIN.Thick, TDat.tEFIN.TipSemiAngle, TDat.tEFIN.NperM, TDat.tEFIN.Pitch, TDat.tEFIN.Helicity, TDat.tEFIN.Nstart });
            Assert.Equal(new double[] { 70, 71, 72, 73, 74, 75, 76, 77, 78 },
                new double[] { TDat.tIFIN.Dbase, TDat.tIFIN.Dtip, TDat.tIFIN.Height, TDat.tIFIN.Thick, TDat.tIFIN.TipSemiAngle, TDat.tIFIN.NperM, TDat.tIFIN.Pitch, TDat.tIFIN.Helicity, TDat.tIFIN.Nstart });
        }

        [Fact]
        public void Get_HTCt1ph_SQD()
        {
            long lngErr = 0;
            string sErrMsg = "";

            double kt = cTubes.Get_HTCt1ph(3, 0.005, 20, 1100, 0.012, 1.2e-5, 0.0095, 0.01, 0.04, 1, ref lngErr, ref sErrMsg);

            Assert.Equal(0, lngErr);
            Assert.Equal(216.763, kt, 0.001);
        }

        [Fact]
        public void Get_HTCt1ph_RejectsUnknownAndInvalidMethod()
        {
            long lngErr = 0;
            string sErrMsg = "";

            double kt = cTubes.Get_HTCt1ph(2, 0.005, 20, 1100, 0.012, 1.2e-5, 0.0095, 0.01, 0.04, 1, ref lngErr, ref sErrMsg);
            Assert.Equal(cGetErr.DOUBLE_UNUSED, kt);
            Assert.Equal((long)cExceptions.Exceptions.eRUNTIMEWarning, lngErr);
            Assert.StartsWith("W5506: ", sErrMsg);
            // The method number is printed with one decimal, so method 2 appears as 2.0.
            Assert.Contains("2.0", sErrMsg);

            // A NaN method is expected to end in the exception path, giving code 2 and the
            // method-name prefix instead of W5506.
            cTubes.Get_HTCt1ph(double.NaN, 0.005, 20, 1100, 0.012, 1.2e-5, 0.0095, 0.01, 0.04, 1, ref lngErr, ref sErrMsg);
            Assert.Equal((long)cExceptions.Exceptions.eRUNTIMEError, lngErr);
            Assert.StartsWith("Get_HTCt1ph: ", sErrMsg);
        }

        [Theory]
        [InlineData(52, 8238.43)]   // factor 1.1
        [InlineData(5117, 6738.26)] // factor 0.9
        [InlineData(9999, 7488.35)] // default factor 1
        public void Get_HTCt_vap_SQD_ByRefrigerant(long refID, double dblExpected)
        {
            long lngErr = 0;
            string sErrMsg = "";

            // G = 100 kg/(m2 s) in a 10 mm tube
            double htc = cTubes.Get_HTCt_vap_SQD(refID, 50, 0.8, 0.5, 0.01, 0.00785398163, ref lngErr, ref sErrMsg);

            // 0.00785398 kg/s over π·0.01²/4 m² gives the 100 kg/(m² s); only the refrigerant code
            // changes between rows, and 9999 falls to the default.
            Assert.Equal(dblExpected, htc, 0.01);
        }

        [Theory]
        [InlineData(1, 5, true, 3, 1, "W5535: Input data: refrigerant velocity 15.92 m/s is above the maximum 5.00 m/s")]
        [InlineData(20, 30, true, 3, 1, "W5534: Input data: refrigerant velocity 15.92 m/s is below the minimum 20.00 m/s")]
        [InlineData(20, 30, false, 3, 1, "W5574: Results: refrigerant velocity 15.92 m/s is below the minimum 20.00 m/s")]
        [InlineData(1, 30, true, 3, 0, "")]
        [InlineData(1, 5, true, 0, 0, "")]
        public void CheckRefrigerantVelocity_WarnsOutsideRange(double Vmin, double Vmax, bool boInput, int iKV, long lngExpected, string sExpected)
        {
            long lngErr = 0;
            string sErrMsg = "";

            // 0.5 kg/s, 40 tubes, 2 passes, 4 circuits all on, 10 mm bore, 20 kg/m3: 15.92 m/s
            cTubes.CheckRefrigerantVelocity(0.5, 40, 2, 4, 4, 0.0095, 0.01, 20, Vmin, Vmax, ref lngErr, ref sErrMsg, boInput, iKV);

            // 15.92 m/s traces as 0.5·2·4/(40·4) = 0.025 kg/s per tube, over π·0.01²/4 m² is 318.3
            // kg/(m² s), divided by 20 kg/m³. Above 5 gives W5535 and below 20 gives W5534, or
            // W5574 when boInput is false; inside 1–30, or with iKV 0, nothing is written and
            // lngErr stays 0.
            Assert.Equal(lngExpected, lngErr);
            Assert.Equal(sExpected, sErrMsg);
        }

        [Fact]
        public void CheckRefrigerantMassVelocity_AppendsW0555ButNotForCO2()
        {
            long lngErr = 0;
            string sErrMsg = "prior";

            cTubes.CheckRefrigerantMassVelocity(50, 100, 5117, ref lngErr, ref sErrMsg);
            // The warning is appended after a newline to the earlier text, yet lngErr stays 0.
            Assert.Equal(0, lngErr);
            Assert.Equal("prior" + Environment.NewLine + "W0555: Refrigerant mass velocity 50.0 kg/(m2 s) is below the minimum 100.0 kg/(m2 s)", sErrMsg);

            sErrMsg = "";
            // For the CO2 code nothing is appended, though 50 is below 100.
            cTubes.CheckRefrigerantMassVelocity(50, 100, (long)CDeclEnum.eREF.eRR744, ref lngErr, ref sErrMsg);
            Assert.Equal("", sErrMsg);
        }

        [Fact]
        public void Get_RMFRminG()
        {
            // The expected value equals 100·π·0.01²/4·40/4 kg/s.
            Assert.Equal(0.0785398, cTubes.Get_RMFRminG(100, 0.01, 40, 4), 1e-7);
        }
    }
}
