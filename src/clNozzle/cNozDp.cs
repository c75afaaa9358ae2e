using System;
using clUtilities;
using logOp;

namespace clNozzle
{
    // pressure drops at the end covers and nozzles, Pa
    // q = RO V^2 / 2; SRatio is the smaller over the larger flow area; U is not used
    public class cNozDp
    {
        // from the tubes into the end cover: sudden expansion; RE and V are the tube's
        public static double GetDpNozIN(double RE, double V, double RO, double SRatio, double U, ref long lngErr, ref string sErrMsg)
        {
            double DP = cGetErr.DOUBLE_UNUSED;
            double dblA = 1;

            string sMethod = "GetDpNozIN";

            try
            {
                lngErr = 0;
                // Below Re 2300 the loss coefficient doubles.
                if (RE < 2300)
                {
                    dblA = 2; // laminar
                }

                // The loss is (1 - SRatio)^2 q; e.g. SRatio 0.5, RO 20, V 10 gives 0.25 × 1000 =
                // 250 Pa, or 500 Pa when laminar.
                DP = dblA * Math.Pow(1 - SRatio, 2) * RO * Math.Pow(V, 2) / 2;
                return DP;
            }
            catch (Exception ex)
            {
                cExceptions.ManageError(sMethod, ex, ref lngErr, ref sErrMsg);
                return DP;
            }
        }

        // from the end cover into the outlet nozzle and along it; RE and V are the nozzle's, LN its length over its diameter
        public static double GetDpNozOUT(double RE, double V, double RO, double SRatio, double LN, double U, ref long lngErr, ref string sErrMsg)
        {
            double DP = cGetErr.DOUBLE_UNUSED;
            double ff = cGetErr.DOUBLE_UNUSED;

            string sMethod = "GetDpNozOUT";

            try
            {
                lngErr = 0;
                if (RE < 2300)
                {
                    // RE 0 gives an infinite factor rather than an exception, so the catch does
                    // not report it.
                    ff = 16 / RE; // laminar Fanning factor
                }
                else
                {
                    // Blasius Fanning factor for turbulent flow.
                    ff = 0.079 * Math.Pow(RE, -0.25);
                }

                // Contraction terms plus friction; e.g. SRatio 0.5, ff 0.005, LN 4 give (0.75 +
                // 0.25 + 0.08) q = 1.08 q.
                DP = (1 - Math.Pow(SRatio, 2) + 0.5 * (1 - SRatio) + 4 * ff * LN) * RO * Math.Pow(V, 2) / 2;
                return DP;
            }
            catch (Exception ex)
            {
                cExceptions.ManageError(sMethod, ex, ref lngErr, ref sErrMsg);
                return DP;
            }
        }

        // SQD outlet: from the tube-bank mass velocity MT to the nozzle mass velocity MN
        public static double GetDpOutSQD(double MT, double MN, double RO, ref long lngErr, ref string sErrMsg)
        {
            double DP = cGetErr.DOUBLE_UNUSED;

            string sMethod = "GetDpOutSQD";

            try
            {
                lngErr = 0;
                // Change in dynamic pressure, negative when MN < MT; e.g. MN 100, MT 50, RO 20
                // give (10000 - 2500) / 40 = 187.5 Pa.
                DP = (Math.Pow(MN, 2) - Math.Pow(MT, 2)) / (2 * RO);
                return DP;
            }
            catch (Exception ex)
            {
                cExceptions.ManageError(sMethod, ex, ref lngErr, ref sErrMsg);
                return DP;
            }
        }
    }
}
