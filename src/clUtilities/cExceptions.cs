/*
 * Holds the numeric codes written to lngErr, a fixed table of coded warning texts, and two helpers
 * that write into the caller's lngErr and sErrMsg. FormatMessage fills a template and appends the
 * coded line to a running message. ManageError turns a caught exception into the error code and a
 * text prefixed with the method name.
 */
using System;
using System.Collections.Generic;

namespace clUtilities
{
    public class cExceptions
    {
        public enum Exceptions
        {
            /// <summary>
            /// lngErr carries these values, and tests read 0 as success.
            /// </summary>
            eRUNTIMEWarning = 1,
            eRUNTIMEError = 2
        }

        // the values of Windows Forms' MessageBoxButtons
        public enum MessageBoxButtonsEnum
        {
            eOK = 0,
            eRetryCancel = 5
        }

        // message table: {0} takes sPar1, {1} takes sPar2
        private static readonly Dictionary<string, string> dicMessages = new Dictionary<string, string>
        {
            { "W5506", "Single-phase tube heat transfer method {0} is not available" },
            { "W5507", "Superheat pressure drop method {0} is not available" },
            { "W5534", "Input data: refrigerant velocity {0} m/s is below the minimum {1} m/s" },
            { "W5535", "Input data: refrigerant velocity {0} m/s is above the maximum {1} m/s" },
            { "W5574", "Results: refrigerant velocity {0} m/s is below the minimum {1} m/s" },
            { "W5575", "Results: refrigerant velocity {0} m/s is above the maximum {1} m/s" },
            { "W0555", "Refrigerant mass velocity {0} kg/(m2 s) is below the minimum {1} kg/(m2 s)" }
        };

        // appends the line "<code>: <text>" to sMsg
        // iButtons names the buttons of a calling program's message box: none is shown here
        public static string FormatMessage(string sMsg, string sCode, string sPar1, string sPar2 = "", int iButtons = (int)MessageBoxButtonsEnum.eOK)
        {
            // A code missing from dicMessages makes the indexer throw KeyNotFoundException;
            // templates without {1} ignore sPar2.
            string sLine = sCode + ": " + string.Format(dicMessages[sCode], sPar1, sPar2);

            // The first warning gets no leading line break.
            if (string.IsNullOrEmpty(sMsg))
            {
                return sLine;
            }
            return sMsg + Environment.NewLine + sLine;
        }

        public static void ManageError(string sMethod, Exception ex, ref long lngErr, ref string sErrMsg)
        {
            // Overwrites any warning code and text set earlier in the same call.
            lngErr = (long)Exceptions.eRUNTIMEError;
            sErrMsg = sMethod + ": " + ex.Message;
        }
    }
}
