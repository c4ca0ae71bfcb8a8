/*
 * Checks a URL against every entry in disallow_array_url, ignoring case, and returns true at the
 * first entry found anywhere inside it; any exception is passed to errorTrappper and gives false.
 */
using System;

namespace Assist
{
    public partial class SiteArrays
    {
        /**
        * Does the URL contain a string in the disallow array list?
        */
        private bool foundIn_disallow_url(string dstr, bool gamblingDebugMode,
            bool debugMode)
        {
            bool returnValue = false;
            string procedureName = "foundIn_disallow_url";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                foreach (string value in this.disallow_array_url)
                {
                    string lcaseDstr = dstr.ToLower();

                    // An empty entry matches every URL, because IndexOf returns 0 for an empty
                    // string.
                    if (lcaseDstr.IndexOf(value.ToLower()) > -1)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // A null dstr throws in ToLower and lands here, so the result is false.
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName,
                    errorLine, ex.Message, ex.HResult.ToString(),
                    "none");
            }

            return returnValue;
        }
    }
}
