using System;

using System.Management;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Security;

namespace Assist
{
    public partial class SiteArrays
    {
        /// <summary>
        /// Returns true as soon as the first allow-list entry is found inside dstr; an empty list
        /// gives false.
        /// </summary>
        private bool foundIn_allow(String dstr, bool gamblingDebugMode, bool debugMode)
        {
            bool returnValue = false;

            string procedureName = "foundIn_allow";
            string subProcedureName = "subProcedureName";
            string errNum = "0";

            try
            {
                foreach (string allowback in allow_array)
                {
                    string lowerDstr = dstr.ToLower();
                    // Case-insensitive substring test: an entry matches anywhere in the address,
                    // e.g. "bet" matches "alphabet.com".
                    if (lowerDstr.IndexOf(allowback.ToLower()) > -1)
                    {
                        if (gamblingDebugMode)
                        {
                            MessageBox.Show(dstr + Environment.NewLine + "foundIn_allow: " + allowback.ToLower());
                        }
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // A failure while searching, such as a null address or entry, is logged and the
                // method reports no match.
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errNum, e.Message, e.HResult.ToString(), "none");
            }

            return returnValue;
        }

        public bool allowedThroughArrays_url(string dstr, bool gamblingDebugMode, bool debugMode)
        {
            bool containsDangerousWord = true;

            string procedureName = "allowedThroughArrays_url";
            string subProcedureName = "subProcedureName";
            string errNum = "0";


            try
            {
                // Debug mode runs both list checks once just for the message, then again below, so
                // each list is searched twice per call.
                if (gamblingDebugMode)
                {
                    string strdisalow = "";
                    bool bdisalow = foundIn_disallow_url(dstr, gamblingDebugMode, debugMode);
                    if (bdisalow)
                    {
                        strdisalow = "true";
                    }
                    else
                    {
                        strdisalow = "false";
                    }

                    string stralow = "";
                    bool ballow = foundIn_allow_url(dstr, gamblingDebugMode, debugMode);
                    if (ballow)
                    {
                        stralow = "true";
                    }
                    else
                    {
                        stralow = "false";
                    }


                    MessageBox.Show(
                          dstr
                        + Environment.NewLine + "foundIn_disallow_url: " + strdisalow 
                        + Environment.NewLine + "foundIn_allow_url: " + stralow);
                }
                // Block list is checked first; the allow list only matters for addresses it
                // matches, and allowing is the default.
                if (foundIn_disallow_url(dstr, gamblingDebugMode, debugMode))
                {
                    if (!foundIn_allow_url(dstr, gamblingDebugMode, debugMode))
                    {
                        if (gamblingDebugMode)
                        {
                            MessageBox.Show("SiteArrays->allowedThroughArrays_url->false: " + dstr);
                        }
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errNum, e.Message, e.HResult.ToString(), "none");
            }

            // Reached when no block-list entry matches, when the allow list also matches, or after
            // an exception was logged, so a failed check lets the address through.
            return containsDangerousWord;
        }
    }
}
