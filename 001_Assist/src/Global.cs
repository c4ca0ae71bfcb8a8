using System;

namespace Assist
{
    /// <summary>
    /// What the whole scan shares: the user's choice to block the Steam market, read from the
    /// registry beside the product's other options, and read again every minute of ticks.
    /// </summary>
    class Global
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        string moduleName = "Global";

        /// <summary>
        /// True when "blockSteamMarket" under HKEY_CLASSES_ROOT\.nyx is "1" (stored shifted, as
        /// the product's options are).
        /// </summary>
        public bool blockSteamMarket = false;

        /// <summary>
        /// Ticks counted since the choice was last read; at 3 seconds a tick, 20 are a minute.
        /// </summary>
        int count = 0;
        const int ticksBetweenReads = 20;

        public Global()
        {
            readChoice(false);
        }

        /// <summary>
        /// Called every tick: counts it, and reads the choice again once a minute, so a change
        /// takes effect without a restart.
        /// </summary>
        public void addToCount(bool debugMode)
        {
            string procedureName = "addToCount";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                count = count + 1;
                if (count >= ticksBetweenReads)
                {
                    count = 0;
                    readChoice(debugMode);
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
        }

        void readChoice(bool debugMode)
        {
            SiteArrays siteArrays = new SiteArrays();
            blockSteamMarket = siteArrays.userChoseToBlock(debugMode, "blockSteamMarket");
        }
    }
}
