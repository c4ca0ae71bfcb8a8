/*
 * Decides whether a piece of text or a URL passes filtering by case-insensitive substring matching
 * against entry lists. foundIn_allow searches allow_array. allowedThroughArrays_url lets a string
 * through unless it matches the URL disallow list without also matching the URL allow list. In
 * gambling debug mode, message boxes show what matched. Exceptions go to errorTrappper and the
 * method returns its default.
 */
using System;

using System.Management;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Security;

namespace Assist
{
    public partial class SiteArrays
    {
        private bool foundIn_allow(String dstr, bool gamblingDebugMode, bool debugMode)
        {
            bool returnValue = false;

            string procedureName = "foundIn_allow";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                // Stops at the first entry found anywhere inside dstr, ignoring case; for example
                // "News.Example.COM/page" matches the entry "example.com".
                foreach (string allowEntry in allow_array)
                {
                    string lowerDstr = dstr.ToLower();
                    if (lowerDstr.IndexOf(allowEntry.ToLower()) > -1)
                    {
                        if (gamblingDebugMode)
                        {
                            MessageBox.Show(dstr + Environment.NewLine + "foundIn_allow: " + allowEntry.ToLower());
                        }
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // A null dstr or a null entry makes ToLower throw, which lands here and yields
                // false.
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }

            // Reached only when no entry matched or an exception was caught.
            return returnValue;
        }

        public bool allowedThroughArrays_url(string dstr, bool gamblingDebugMode, bool debugMode)
        {
            bool allowedThrough = true;

            string procedureName = "allowedThroughArrays_url";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";


            try
            {
                // This branch runs both lookups only to report their results; the decision below
                // calls them again.
                if (gamblingDebugMode)
                {
                    string foundInDisallow_url = "";
                    bool foundDisallow = foundIn_disallow_url(dstr, gamblingDebugMode, debugMode);
                    if (foundDisallow)
                    {
                        foundInDisallow_url = "true";
                    }
                    else
                    {
                        foundInDisallow_url = "false";
                    }

                    string foundInAllow_url = "";
                    bool foundAllow = foundIn_allow_url(dstr, gamblingDebugMode, debugMode);
                    if (foundAllow)
                    {
                        foundInAllow_url = "true";
                    }
                    else
                    {
                        foundInAllow_url = "false";
                    }


                    MessageBox.Show(
                          dstr
                        + Environment.NewLine + "foundIn_disallow_url: " + foundInDisallow_url 
                        + Environment.NewLine + "foundIn_allow_url: " + foundInAllow_url);
                }
                // An allow match overrides a disallow match. A string with no disallow match
                // passes whatever the allow list holds.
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
                // A failure in either lookup falls through to return true, so the string is let
                // through.
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }

            return allowedThrough;
        }
    }
}
