/*
 * Refrigerant code enum; tests pass eRR744 to skip the mass-velocity warning.
 */
namespace clDeclare
{
    public class CDeclEnum
    {
        // refrigerant codes
        public enum eREF
        {
            eRR744 = 744 // CO2
        }
    }
}
