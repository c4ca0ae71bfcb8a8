using System;
using System.Windows.Forms;
using System.IO;
using System.Media;

namespace Assist
{
    public partial class SiteArrays
    {
        void createError()
        {
            string procedureName = "createError";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            int numerator = 10;
            int denominator = 0;
            try
            {
                int quotient = numerator / denominator;
            }
            catch (ArithmeticException error)
            {

                errorTrappper.errTrap(moduleName,
                    procedureName,
                    subProcedureName,
                    errorLine,
                    error.Message,
                    error.HResult.ToString(),
                    "none");
            }
        }
        private bool foundIn_disallow_steamMarket(string dstr, bool gamblingDebugMode, bool debugMode)
        {
            bool returnValue = false;
            string procedureName = "foundIn_disallow_steamMarket";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                foreach (string i in disallow_array_steamMarket)
                {
                    string lcaseDstr = dstr.ToLower();

                    if (gamblingDebugMode)
                    {
                        MessageBox.Show("lcaseDstr: " + Environment.NewLine + lcaseDstr + Environment.NewLine + Environment.NewLine +
                            "i.ToLower(): " + Environment.NewLine + i.ToLower());
                    }

                    if (lcaseDstr.IndexOf(i.ToLower()) > -1)
                    {
                        if (gamblingDebugMode)
                        {
                            MessageBox.Show("SiteArrays->foundIn_disallow_steamMarket->lcaseDstr.IndexOf(i.ToLower()) > -1)" +
                                Environment.NewLine + Environment.NewLine +
                                dstr + Environment.NewLine +
                                "foundIn_disallow->lcaseDstr: " + lcaseDstr + Environment.NewLine +
                                "foundIn_disallow->i.ToLower(): $" + i.ToLower() + "$" + Environment.NewLine +
                                "foundIn_disallow->lcaseDstr.IndexOf(i.ToLower()): " + lcaseDstr.IndexOf(i.ToLower()).ToString());
                        }

                        return true;
                    }
                }

            }
            catch (Exception error)
            {
                errorTrappper.errTrap(moduleName,
                    procedureName,
                    subProcedureName,
                    errorLine,
                    error.Message,
                    error.HResult.ToString(),
                    "none");
            }

            return returnValue;
        }
        private bool foundIn_disallow(string dstr, bool gamblingDebugMode, bool debugMode)
        {
            bool returnValue = false;
            string procedureName = "foundIn_disallow";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                errorLine = "1";
                foreach (TitleObject i in disallow_array)
                {
                    errorLine = "2";
                    string lcaseDstr = dstr.ToLower();
                    errorLine = "2b";
                    string lcaseCheckStr = i.title.ToLower();

                    errorLine = "2c";
                    if (i.caseInsensitiveExactMatch)
                    {
                        int dstrLength = lcaseDstr.Length;
                        int checkStrLength = lcaseCheckStr.Length;

                        errorLine = "2d";
                        if (dstrLength > checkStrLength)
                        {
                            if (lcaseDstr.Substring(0, checkStrLength).Equals(lcaseCheckStr))
                            {
                                errorLine = "2e";
                                if (InternalConfig.toTextFile_foundInDisallow)
                                {
                                    File.AppendAllText("C:\\temp\\assist_foundIn_disallow.txt",
                                        "caseInsensitiveExactMatch" + Environment.NewLine +
                                        "dstr: $" + dstr + "$" + Environment.NewLine +
                                        "lcaseCheckStr: $" + lcaseCheckStr + Environment.NewLine + Environment.NewLine);
                                }

                                return true;
                            }
                        }

                        errorLine = "2f";
                    }
                    else
                    {

                        errorLine = "3";

                        if (lcaseDstr.IndexOf(lcaseCheckStr) > -1)
                        {
                            if (InternalConfig.toTextFile_foundInDisallow)
                            {
                                File.AppendAllText("C:\\temp\\assist_foundIn_disallow.txt",
                                    "caseInsensitiveExactMatch->else" + Environment.NewLine +
                                    "dstr: $" + dstr + "$" + Environment.NewLine +
                                    "lcaseCheckStr: $" + lcaseCheckStr + Environment.NewLine + Environment.NewLine);
                            }

                            if (gamblingDebugMode)
                            {
                                MessageBox.Show(dstr + Environment.NewLine +
                                    "foundIn_disallow->lcaseDstr: " + lcaseDstr + Environment.NewLine +
                                    "foundIn_disallow->i.ToLower(): $" + lcaseCheckStr + "$" + Environment.NewLine +
                                    "foundIn_disallow->lcaseDstr.IndexOf(i.ToLower()): " + lcaseDstr.IndexOf(lcaseCheckStr).ToString());
                            }

                            return true;
                        }
                    }
                }

            }
            catch (Exception error)
            {
                errorTrappper.errTrap(moduleName,
                    procedureName,
                    subProcedureName,
                    errorLine,
                    error.Message,
                    error.HResult.ToString(),
                    "none");
            }

            return returnValue;
        }
        private bool foundIn_disallow_bitcoin(string dstr, bool gamblingDebugMode, bool debugMode)
        {
            bool returnValue = false;
            string procedureName = "foundIn_disallow_bitcoin";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                foreach (string i in disallow_array_bitcoin)
                {
                    string lcaseDstr = dstr.ToLower();

                    if (lcaseDstr.IndexOf(i.ToLower()) > -1)
                    {
                        return true;
                    }
                }

            }
            catch (Exception error)
            {
                errorTrappper.errTrap(moduleName,
                    procedureName,
                    subProcedureName,
                    errorLine,
                    error.Message,
                    error.HResult.ToString(),
                    "none");
            }

            return returnValue;
        }
        private bool foundIn_disallow_stock(string dstr, bool gamblingDebugMode, bool debugMode)
        {
            bool returnValue = false;
            string procedureName = "foundIn_disallow_stock";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                foreach (string i in disallow_array_stock)
                {
                    string lcaseDstr = dstr.ToLower();

                    if (lcaseDstr.IndexOf(i.ToLower()) > -1)
                    {
                        return true;
                    }
                }

            }
            catch (Exception error)
            {
                errorTrappper.errTrap(moduleName,
                    procedureName,
                    subProcedureName,
                    errorLine,
                    error.Message,
                    error.HResult.ToString(),
                    "none");
            }

            return returnValue;
        }
    }
}
