using System;
using System.IO;

namespace Assist
{
    /// <summary>
    /// The Steam client, whose market can be used for gambling: while the user has chosen to block
    /// the Steam market, a Steam window that stays open counts as used for gambling, and the scan
    /// closes it.
    /// </summary>
    class Steam
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        string moduleName = "Steam";

        /// <summary>
        /// Set when Steam has been open too long; the scan clears it after closing one Steam window.
        /// </summary>
        public bool steamUsedForGmbling = false;

        /// <summary>
        /// Consecutive ticks with Steam visible while the market is blocked; 20 ticks are a minute.
        /// </summary>
        int steamCount = 0;
        const int steamTicksAllowed = 20;

        /// <summary>
        /// The file that gamblingDebugMode writes the count to.
        /// </summary>
        const string steamCountFile = @"C:\temp\steamCount.txt";

        public void addToSteamCount(bool debugMode, bool steamVisible, bool gamblingDebugMode, bool blockSteamMarket)
        {
            string procedureName = "addToSteamCount";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                if (steamVisible && blockSteamMarket)
                {
                    steamCount = steamCount + 1;
                }
                else
                {
                    steamCount = 0;
                }

                if (gamblingDebugMode)
                {
                    File.AppendAllText(steamCountFile, "steamCount: " + steamCount + Environment.NewLine);
                }

                if (steamCount > steamTicksAllowed)
                {
                    steamCount = 0;
                    steamUsedForGmbling = true;
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
        }

        /// <summary>
        /// Removes the files that Steam's counting leaves from an earlier run.
        /// </summary>
        public void deleteAllRequiredFiles(bool debugMode)
        {
            string procedureName = "deleteAllRequiredFiles";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                if (File.Exists(steamCountFile))
                {
                    File.Delete(steamCountFile);
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
        }
    }
}
