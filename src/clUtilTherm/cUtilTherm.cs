using System;

namespace clUtilTherm
{
    public class cUtilTherm
    {
        // refrigerant mass flow through one tube, kg/s
        // rWM is carried by NC_ON of the NC circuits; the NT tubes are laid in NP passes
        public static double Get_rWMT(double rWM, double NT, double NC, double NC_ON, double NP)
        {
            // E.g. 0.2 kg/s, 2 passes, 4 of 4 circuits on and 40 tubes give 0.01 kg/s. An NT or
            // NC_ON of 0 divides by zero.
            return rWM * NP * NC / (NT * NC_ON);
        }

        // mass velocity in the tube, kg/(m2 s)
        public static double Get_Gt(double rWMT, double Di)
        {
            // E.g. 0.01 kg/s in a 10 mm bore gives 0.01 / 7.854e-5 = 127.3 kg/(m2 s).
            return rWMT / (Math.PI * Math.Pow(Di, 2) / 4);
        }
    }
}
