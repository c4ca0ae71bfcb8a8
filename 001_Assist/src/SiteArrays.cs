using System;
using System.Collections.Generic;
using System.IO;

namespace Assist {
    public partial class SiteArrays {
        private ErrorTrappper errorTrappper = new ErrorTrappper();
        private string moduleName = "SiteArrays";

        /***
         * START of arrays, filled by the load procedures
         ***/
        private List<string> browser_array = new List<string>();
        private List<TitleObject> disallow_array = new List<TitleObject>();
        private List<string> allow_array = new List<string>();
        private List<string> disallow_array_url = new List<string>();
        private List<string> allow_array_url = new List<string>();
        private List<string> disallow_array_steamMarket = new List<string>();
        private List<string> disallow_array_stock = new List<string>();
        private List<string> disallow_array_bitcoin = new List<string>();
        private List<string> blockNow_array = new List<string>();
        private List<IpAddressObject> ipAddressObjectArray = new List<IpAddressObject>();
        private List<string> disallow_array_gamblingProgramOrUnknown = new List<string>();
        private List<string> allow_array_gamblingProgramOrUnknown = new List<string>();
        private List<string> titleCaseSensitiveShutdown_array = new List<string>();
        private List<string> procSdCaseSensEquals = new List<string>();
        private List<string> procSdCaseInsensContains = new List<string>();

        // Set by loadArrays when the user has chosen to block these pages, after their lists have
        // loaded.
        private bool block_Stock = false;
        private bool block_bitcoin = false;
        /***
         * END of arrays
         ***/

        /***
         * START of initial setup
         ***/

        public void loadArrays(bool debugMode) {
            // Each loader catches its own exceptions, so one failing loader does not stop the ones
            // after it. This outer catch only sees failures from the calls made here. Every loader
            // appends with Add and never clears, so calling this twice leaves each entry in its
            // list twice.
            string procedureName = "loadArrays";

            try {
                load_browser_array(debugMode);

                load_disallow(debugMode);
                load_allow(debugMode);

                load_disallow_url(debugMode);
                load_allow_url(debugMode);

                load_disallow_steamMarket(debugMode);

                // block_Stock is set only after the stock list has loaded. A flag of true
                // therefore always means the list is filled.
                if (checkBlockStock(debugMode)) {
                    load_disallow_stock(debugMode);
                    block_Stock = true;
                }

                // block_bitcoin follows the same rule: it is set only after the bitcoin list has
                // loaded.
                if (checkBlockBitcoin(debugMode)) {
                    load_disallow_bitcoin(debugMode);
                    block_bitcoin = true;
                }

                load_blockNow(debugMode);

                // The two procSd lists are not loaded here. Their public load methods must be
                // called separately, or the matching foundIn methods will always return "".
                load_ipAddressObjectArray(debugMode);

                // The disallow and allow lists are separate, and both must be loaded before
                // allowedThroughArrays_gamblingProgramOrUnknown is called. With an empty allow
                // list, every disallow hit is blocked.
                load_disallow_array_gamblingProgramOrUnknown(debugMode);
                load_allow_array_gamblingProgramOrUnknown(debugMode);

                load_titleCaseSensitiveShutdown_array(debugMode);
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */
        } /* end loadArrays */
        /***
         * END of initial setup
         ***/


        /***
         * START of allowedThrough check
         ***/

        public bool allowedThroughArrays_gamblingProgramOrUnknown(string dstr, bool gamblingDebugMode, bool debugMode) {
            // This defaults to true, so an exception anywhere below lets the text through. The
            // report is then not sent either.
            bool allowedThrough = true;

            string procedureName = "allowedThroughArrays_gamblingProgramOrUnknown";

            try {
                if (gamblingDebugMode) {
                    string foundInDisallow_gamblingProgramOrUnknown = "";
                    bool foundDisallow = foundIn_disallow_gamblingProgramOrUnknown(dstr, gamblingDebugMode, debugMode);
                    if (foundDisallow) {
                        foundInDisallow_gamblingProgramOrUnknown = "true";
                    }
                    else {
                        foundInDisallow_gamblingProgramOrUnknown = "false";
                    }

                    string foundInAllow_gamblingProgramOrUnknown = "";
                    bool foundAllow = foundIn_allow_gamblingProgramOrUnknown(dstr, gamblingDebugMode, debugMode);
                    if (foundAllow) {
                        foundInAllow_gamblingProgramOrUnknown = "true";
                    }
                    else {
                        foundInAllow_gamblingProgramOrUnknown = "false";
                    }
                } /* end if (gamblingDebugMode) */

                // An allow entry always overrides a disallow entry. For example, "Casino Royale
                // tickets" matches "casino", but it also matches "casino royale", so it is
                // allowed. Only a disallow hit with no allow hit is reported with "sr6" and
                // blocked.
                if (foundIn_disallow_gamblingProgramOrUnknown(dstr, gamblingDebugMode, debugMode)) {
                    if (!foundIn_allow_gamblingProgramOrUnknown(dstr, gamblingDebugMode, debugMode)) {
                        if (gamblingDebugMode) {
                            System.Windows.Forms.MessageBox.Show("SiteArrays->allowedThroughArrays_gamblingProgramOrUnknown->false: " + dstr);
                        } /* end if (gamblingDebugMode) */

                        // The report goes out before the false is returned, so it is sent once for
                        // each blocked call. Repeated checks of the same title send repeated
                        // reports.
                        sendReport(debugMode, dstr, "sr6");
                        
                        return false;
                    } /* end if */
                } /* end if */
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */

            return allowedThrough;
        } /* end allowedThroughArrays_gamblingProgramOrUnknown */
        public bool allowedThroughPrimaryArrays(string url, bool gamblingDebugMode, bool debugMode, bool blockSteamMarket, int indexOf_browser) {
            // This defaults to true, so an exception anywhere below lets the window stay, as in
            // allowedThroughArrays_gamblingProgramOrUnknown.
            bool allowedThrough = true;

            string procedureName = "allowedThroughPrimaryArrays";

            try {
                // The page's own title is the part before the browser's name, so that the name,
                // such as "Google Chrome", never matches a list entry.
                string pageTitle = url.Substring(0, indexOf_browser);

                // Each block list is let through only by its own allow list, where it has one;
                // the stock and bitcoin lists count only when the user chose to block them.
                string reportCode = "";
                if (foundIn_disallow(pageTitle, gamblingDebugMode, debugMode) && !foundIn_allow(pageTitle, gamblingDebugMode, debugMode)) {
                    reportCode = "sr1";
                } else if (!allowedThroughArrays_url(pageTitle, gamblingDebugMode, debugMode)) {
                    reportCode = "sr2";
                } else if (foundIn_blockNow(pageTitle, gamblingDebugMode, debugMode)) {
                    reportCode = "sr3";
                } else if (block_Stock && foundIn_disallow_stock(pageTitle, gamblingDebugMode, debugMode)) {
                    reportCode = "sr4";
                } else if (block_bitcoin && foundIn_disallow_bitcoin(pageTitle, gamblingDebugMode, debugMode)) {
                    reportCode = "sr5";
                } else if (blockSteamMarket && foundIn_disallow_steamMarket(pageTitle, gamblingDebugMode, debugMode)) {
                    reportCode = "sr7";
                } else if (foundIn_connectedSite(pageTitle, debugMode)) {
                    reportCode = "sr8";
                } /* end if */

                if (!reportCode.Equals("")) {
                    if (gamblingDebugMode) {
                        System.Windows.Forms.MessageBox.Show("SiteArrays->allowedThroughPrimaryArrays->false: " + reportCode + " " + url);
                    } /* end if (gamblingDebugMode) */

                    sendReport(debugMode, url, reportCode);

                    return false;
                } /* end if */
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */

            return allowedThrough;
        } /* end allowedThroughPrimaryArrays */

        /// <summary>
        /// Keeps a report of a blocked window, as JSON with its code, the window's title and this
        /// machine's local address, under Assist's error key; each report replaces the last.
        /// </summary>
        public void sendReport(bool debugMode, string text, string code) {
            string procedureName = "sendReport";

            try {
                GB_Json gB_Json = new GB_Json();
                gB_Json.add_name_valuePair("code", code);
                gB_Json.add_name_valuePair("text", text);
                gB_Json.add_name_valuePair("localIP", new GB_IP_Address().getLocal_IP_Address());
                gB_Json.surroundAsObject();

                GB_Registry gB_Registry = new GB_Registry();
                gB_Registry.saveString(InternalConfig.errTrap_HkeyType, InternalConfig.errTrap_regSubkey, "rememberReport", gB_Json.stringStore);
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */
        } /* end sendReport */
        /***
         * END of allowedThrough check
         ***/


        /***
         * START of match check
         ***/

        /***
         * START of foundIn check
         ***/

        private bool foundIn_disallow_gamblingProgramOrUnknown(string dstr, bool gamblingDebugMode, bool debugMode) {
            bool foundIn_disallow_gamblingProgramOrUnknown = false;

            string procedureName = "foundIn_disallow_gamblingProgramOrUnknown";

            try {
                // Both sides are lowercased, so mixed-case entries such as "Club777" match in any
                // case. The match is a substring test, so short entries like "slots" or "keno"
                // also catch longer words. If the list is empty, the result is false. If dstr is
                // null, the call throws, the exception is trapped, and false is returned.
                foreach (string s in disallow_array_gamblingProgramOrUnknown) {
                    string dstrLower = dstr.ToLower();

                    if (dstrLower.IndexOf(s.ToLower()) > -1) {
                        return true;
                    } /* end if */
                } /* end foreach */
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */

            return foundIn_disallow_gamblingProgramOrUnknown;
        } /* end foundIn_disallow_gamblingProgramOrUnknown */

        private bool foundIn_allow_gamblingProgramOrUnknown(string dstr, bool gamblingDebugMode, bool debugMode) {
            bool foundIn_allow_gamblingProgramOrUnknown = false;

            string procedureName = "foundIn_allow_gamblingProgramOrUnknown";

            try {
                // The allow list uses the same case-insensitive substring rule. An entry like
                // "season" or "upload" anywhere in the text is enough to let a disallowed title
                // through. For example, "Poker season 2" is allowed.
                foreach (string s in allow_array_gamblingProgramOrUnknown) {
                    string dstrLower = dstr.ToLower();

                    if (dstrLower.IndexOf(s.ToLower()) > -1) {
                        return true;
                    } /* end if */
                } /* end foreach */
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */

            return foundIn_allow_gamblingProgramOrUnknown;
        } /* end foundIn_allow_gamblingProgramOrUnknown */

        private bool foundIn_allow_url(string dstr, bool gamblingDebugMode, bool debugMode) {
            string procedureName = "foundIn_allow_url";

            try {
                // The same case-insensitive substring rule as foundIn_disallow_url.
                foreach (string s in allow_array_url) {
                    if (dstr.ToLower().IndexOf(s.ToLower()) > -1) {
                        return true;
                    } /* end if */
                } /* end foreach */
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */

            return false;
        } /* end foundIn_allow_url */

        private bool foundIn_blockNow(string dstr, bool gamblingDebugMode, bool debugMode) {
            string procedureName = "foundIn_blockNow";

            try {
                // These are blocked whatever the allow lists say.
                foreach (string s in blockNow_array) {
                    if (dstr.ToLower().IndexOf(s.ToLower()) > -1) {
                        return true;
                    } /* end if */
                } /* end foreach */
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */

            return false;
        } /* end foundIn_blockNow */

        private bool foundIn_connectedSite(string pageTitle, bool debugMode) {
            string procedureName = "foundIn_connectedSite";

            try {
                // A listed site's title is generic ("Home", "Games"), so it counts only while this
                // machine is connected to the host listed with it. The title must match exactly.
                ConnectedDomains connectedDomains = new ConnectedDomains();
                foreach (IpAddressObject site in ipAddressObjectArray) {
                    if (site.title.Equals(pageTitle) && connectedDomains.isHostEntryFound(debugMode, site.host)) {
                        return true;
                    } /* end if */
                } /* end foreach */
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */

            return false;
        } /* end foundIn_connectedSite */
        /***
         * END of foundIn check
         ***/
        /***
         * END of match check
         ***/


        /***
         * START of array load procedures
         ***/
        private bool checkBlockStock(bool debugMode) {
            return userChoseToBlock(debugMode, "blockStock");
        } /* end checkBlockStock */

        private bool checkBlockBitcoin(bool debugMode) {
            return userChoseToBlock(debugMode, "blockBitcoin");
        } /* end checkBlockBitcoin */

        public bool userChoseToBlock(bool debugMode, string option) {
            string procedureName = "userChoseToBlock";

            try {
                // The user's choices lie beside the product's other options under
                // HKEY_CLASSES_ROOT\.nyx, shifted as those are; "1" means block.
                GB_Registry gB_Registry = new GB_Registry();
                return gB_Registry.decryptedEntryValue(debugMode, option).Trim().Equals("1");
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  option);
            } /* end catch */

            return false;
        } /* end userChoseToBlock */

        private void addTo_ipAddressObjectArray(bool debugMode, string title, string host) {
            string procedureName = "addTo_ipAddressObjectArray";

            try {
                ipAddressObjectArray.Add(new IpAddressObject(title, host));
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  host);
            } /* end catch */
        } /* end addTo_ipAddressObjectArray */

        private void load_disallow(bool debugMode) {
            string procedureName = "load_disallow";

            try {
                // Page titles of gambling sites. An exact-match entry counts only at the start of
                // the title, so a brand is not caught inside an unrelated page's title.
                disallow_array.Add(new TitleObject("casino", false));
                disallow_array.Add(new TitleObject("poker", false));
                disallow_array.Add(new TitleObject("roulette", false));
                disallow_array.Add(new TitleObject("blackjack", false));
                disallow_array.Add(new TitleObject("sportsbook", false));
                disallow_array.Add(new TitleObject("sports betting", false));
                disallow_array.Add(new TitleObject("slots", false));
                disallow_array.Add(new TitleObject("bingo", false));
                disallow_array.Add(new TitleObject("bet365", true));
                disallow_array.Add(new TitleObject("ladbrokes", true));
                disallow_array.Add(new TitleObject("William Hill", true));
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */
        } /* end load_disallow */

        private void load_disallow_steamMarket(bool debugMode) {
            string procedureName = "load_disallow_steamMarket";

            try {
                // The Steam market's pages, where skins are bought and sold for gambling.
                disallow_array_steamMarket.Add("Steam Community Market");
                disallow_array_steamMarket.Add("steamcommunity.com/market");
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */
        } /* end load_disallow_steamMarket */

        private void load_disallow_stock(bool debugMode) {
            string procedureName = "load_disallow_stock";

            try {
                disallow_array_stock.Add("stock market");
                disallow_array_stock.Add("stock trading");
                disallow_array_stock.Add("day trading");
                disallow_array_stock.Add("forex");
                disallow_array_stock.Add("binary options");
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */
        } /* end load_disallow_stock */

        private void load_disallow_bitcoin(bool debugMode) {
            string procedureName = "load_disallow_bitcoin";

            try {
                disallow_array_bitcoin.Add("bitcoin");
                disallow_array_bitcoin.Add("crypto exchange");
                disallow_array_bitcoin.Add("coinbase");
                disallow_array_bitcoin.Add("binance");
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */
        } /* end load_disallow_bitcoin */

        private void load_blockNow(bool debugMode) {
            string procedureName = "load_blockNow";

            try {
                // Sites blocked whatever the allow lists say.
                blockNow_array.Add("jackpot city");
                blockNow_array.Add("spin palace");
                blockNow_array.Add("stake.com");
                blockNow_array.Add("fanduel");
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */
        } /* end load_blockNow */

        private void load_disallow_array_gamblingProgramOrUnknown(bool debugMode) {
            string procedureName = "load_disallow_array_gamblingProgramOrUnknown";

            try {
                //VMware Workstation AdornmentWindow
                disallow_array_gamblingProgramOrUnknown.Add("VMware Workstation");

                // Entries here are compared after lowercasing, so their case does not matter.
                // Adding a short common word blocks every title that contains it, unless an allow
                // entry also matches.
                disallow_array_gamblingProgramOrUnknown.Add("Club777");

                disallow_array_gamblingProgramOrUnknown.Add("bet365 - Private group (PTIODEVICE)");

                disallow_array_gamblingProgramOrUnknown.Add("Odds Maker");

                disallow_array_gamblingProgramOrUnknown.Add("bingo");

                disallow_array_gamblingProgramOrUnknown.Add("Apostolico");

                //PKR Classic - Trouble Detected (wxWindowClassNR)
                disallow_array_gamblingProgramOrUnknown.Add("Message from PKR (wxWindowClassNR)");

                //PKR Updater - built (wxWindowClassNR)
                disallow_array_gamblingProgramOrUnknown.Add("PKR Updater - built");

                //PKR Pal Setup Wizard (#32770)
                disallow_array_gamblingProgramOrUnknown.Add("PKR Pal Setup Wizard (#32770)");

                //PKR - let's play! (PKR)
                disallow_array_gamblingProgramOrUnknown.Add("PKR - let's play! (PKR)");

                //-X- gutshot(1)
                disallow_array_gamblingProgramOrUnknown.Add("gutshot");

                //-X- BIG Poker(1)
                disallow_array_gamblingProgramOrUnknown.Add("Big Money");

                //-X- deposit slots*
                disallow_array_gamblingProgramOrUnknown.Add("slots");

                //-X- casino.picker.com
                disallow_array_gamblingProgramOrUnknown.Add("casino");

                //funnykeno.com - Free Keno Online
                disallow_array_gamblingProgramOrUnknown.Add("keno");

                //-X- Winston Downs
                disallow_array_gamblingProgramOrUnknown.Add("winston downs");

                //-X- 2x Dynamite
                disallow_array_gamblingProgramOrUnknown.Add("2x dynamite");

                //-X- 2x Sevens
                disallow_array_gamblingProgramOrUnknown.Add("2x sevens");

                //-X- funpok.com
                disallow_array_gamblingProgramOrUnknown.Add("funpok");

                //Ladbrokes - Best Betting, Live Sports, Virtuals, Gaming
                disallow_array_gamblingProgramOrUnknown.Add("ladbrokes");

                //Eurobet - Big Players, Big Wins
                disallow_array_gamblingProgramOrUnknown.Add("eurobet");

                //Betting On Poker Games - Online Poker | Gamble Responsibly
                disallow_array_gamblingProgramOrUnknown.Add("poker");

                disallow_array_gamblingProgramOrUnknown.Add("ultimatebet");

                disallow_array_gamblingProgramOrUnknown.Add("card room");
                disallow_array_gamblingProgramOrUnknown.Add("cardroom");

                //PKR Pal - Operated By Granite Gaming (wxWindowClassNR)
                disallow_array_gamblingProgramOrUnknown.Add("PKR Pal (wxWindowClassNR)");
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */
        } /* end load_disallow_array_gamblingProgramOrUnknown */

        private void load_allow_array_gamblingProgramOrUnknown(bool debugMode) {
            string procedureName = "load_allow_array_gamblingProgramOrUnknown";

            try {
                // Entries here are written to be more specific than the disallow words they
                // counter. "empty slots" beats "slots", "kenox" beats "keno", and "casino royale"
                // beats "casino". Removing one makes the matching titles blocked again.
                allow_array_gamblingProgramOrUnknown.Add("isboxer");

                //startpage.com/allows HygieneSite_StartpageDotCom_Page
                allow_array_gamblingProgramOrUnknown.Add("Hygiene");
                allow_array_gamblingProgramOrUnknown.Add("hygiene");

                //-X- productions.bet365.com/index/productions.columbus.bet/*
                allow_array_gamblingProgramOrUnknown.Add("productions");

                allow_array_gamblingProgramOrUnknown.Add("enthusiasm");

                allow_array_gamblingProgramOrUnknown.Add("season");

                allow_array_gamblingProgramOrUnknown.Add("episode");

                allow_array_gamblingProgramOrUnknown.Add("kamikaze");

                //PELROTEC™ : Email Spam & SPIM/SPIT Blocker  allowedSuccess
                allow_array_gamblingProgramOrUnknown.Add("pelrotec");

                //Quicken Bill Express Service https://bill.quicken.com/*allowedSuccess
                allow_array_gamblingProgramOrUnknown.Add("QuickenOFXOLD");

                //C:\inetpub\wwwroot\Test\Settings\  -  upload.vbproj  -  Microsoft Visual Studio
                allow_array_gamblingProgramOrUnknown.Add("upload");

                //[MySpace]
                allow_array_gamblingProgramOrUnknown.Add("myspace");

                //KENOX.COM - TRUE ONLINE KENO® - Play online keno
                allow_array_gamblingProgramOrUnknown.Add("kenox");

                //Smore's Sweet Work | dimeola.com
                allow_array_gamblingProgramOrUnknown.Add("dimeola");

                //MSBLPopupMsgWClass) -c 20100.fujitsu.com/UK/technology/key/power-management/index.html
                allow_array_gamblingProgramOrUnknown.Add("MSBLPopupMsgWClass");

                //Amazon.co.uk: CLICK AUDIOBOOKS: Books
                allow_array_gamblingProgramOrUnknown.Add("tunes");

                //WordWeb Onlinepage
                allow_array_gamblingProgramOrUnknown.Add("speaking");

                /* Unsolicited Mail */
                allow_array_gamblingProgramOrUnknown.Add("Yahoo! Mail");

                /* Convert Port Loader */
                allow_array_gamblingProgramOrUnknown.Add("uninstall");

                allow_array_gamblingProgramOrUnknown.Add("button");

                allow_array_gamblingProgramOrUnknown.Add("Winamp");

                //IgoGoChina() -c https://www.bet365.com/dk/index/default/bet365_mob_apps*
                allow_array_gamblingProgramOrUnknown.Add("Limited to files");

                allow_array_gamblingProgramOrUnknown.Add("Searching");

                allow_array_gamblingProgramOrUnknown.Add("Afx:400000");

                //gamblinghurts/Music collection/ -com - Windows Media Player
                allow_array_gamblingProgramOrUnknown.Add("gamblinghurts");

                allow_array_gamblingProgramOrUnknown.Add("eudora");

                //Frank's 5 Reel Lucky Slot
                allow_array_gamblingProgramOrUnknown.Add("empty slots");

                /* Advertise  Pop-Ups Blocker (TMAshShow) if( probably contains "pa" ) */
                allow_array_gamblingProgramOrUnknown.Add("(ATH_Note)");

                /* Unknown6432() if */
                allow_array_gamblingProgramOrUnknown.Add("(Static)");

                //caoribbeancom - Municipal Solid Waste
                allow_array_gamblingProgramOrUnknown.Add("education");

                allow_array_gamblingProgramOrUnknown.Add("presentation");

                //Speed Dating Casino Royale|New York
                allow_array_gamblingProgramOrUnknown.Add("casino.royale");
                allow_array_gamblingProgramOrUnknown.Add("casino royale");

                allow_array_gamblingProgramOrUnknown.Add("IMWindowClass");

                //Schlitzen - Das Slot Spiel(SlotsWnd) if
                allow_array_gamblingProgramOrUnknown.Add("(SlotsWnd)");
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */
        } /* end load_allow_array_gamblingProgramOrUnknown */

        private void load_titleCaseSensitiveShutdown_array(bool debugMode) {
            string procedureName = "load_titleCaseSensitiveShutdown_array";

            try {
                // This list is compared with an exact, case-sensitive Equals. "recovery drive" or
                // "Recovery Drive - Settings" will not match.
                titleCaseSensitiveShutdown_array.Add("Recovery Drive");
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */
        } /* end load_titleCaseSensitiveShutdown_array */



        public void load_procSdCaseSensEquals(bool debugMode) {
            string procedureName = "load_procSdCaseSensEquals";

            try {
                // These are matched by exact, case-sensitive equality. "vmware" does not match
                // "VMware" or "vmware.exe".
                procSdCaseSensEquals.Add("Windows10UpgraderApp");
                procSdCaseSensEquals.Add("vmware");
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */
        } /* end load_procSdCaseSensEquals */

        public void load_procSdCaseInsensContains(bool debugMode) {
            string procedureName = "load_procSdCaseInsensContains";

            try {
                // These are lowercased and matched as substrings, so "Rave-x64-Setup" matches any
                // process name containing it, in any case.
                procSdCaseInsensContains.Add("Rave-x64-Setup");
                procSdCaseInsensContains.Add("mediacreationtool");
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */
        } /* end load_procSdCaseInsensContains */



        private void load_browser_array(bool debugMode) {
            string procedureName = "load_browser_array";

            try {
                // Order matters: the first entry found in the title decides the returned index.
                // Matching is case-sensitive and exact, so each dash style and each Edge form
                // needs its own entry. Most entries begin with the separator, so the returned
                // index points at the space before the dash. "Sleipnir" has no separator, so its
                // index points at the name itself.
                browser_array.Add(" - Opera");
                browser_array.Add(" — Tor Browser");
                browser_array.Add(" - Tor Browser");
                browser_array.Add("Sleipnir");                                         //Sleipnir 6
                browser_array.Add(" - FlashPeak SlimBrowser");
                browser_array.Add(" — Mozilla Firefox");
                browser_array.Add(" - Mozilla Firefox");                               //Browser Private
                browser_array.Add(" - Google Chrome");                                 //Chrome Private
                browser_array.Add("\u200E - Personal - Microsoft\u200B Edge");        //Personal
                browser_array.Add(" - Microsoft?\u200B Edge");
                browser_array.Add(" - Microsoft\u200B Edge");
                browser_array.Add(" - Microsoftâ€‹ Edge");

                browser_array.Add(" - Internet Explorer");
                browser_array.Add(" - Brave");
                browser_array.Add(" - Avast Secure Browser");
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */
        } /* end load_browser_array */


        public string foundIn_titleCaseSensitiveShutdown_array(bool debugMode,
          string title) {
            // "" means not found. A match returns the title itself, which is always non-empty
            // because it equalled a list entry.
            string returnValue = "";

            string procedureName = "foundIn_titleCaseSensitiveShutdown_array";

            string addInfo_ErrTrap = "none";

            try {
                foreach (string s in titleCaseSensitiveShutdown_array) {
                    if (s.Equals(title)) {
                        return title;
                    } /* end if */
                } /* end foreach */
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  addInfo_ErrTrap);
            } /* end catch */

            return returnValue;
        } /* end foundIn_titleCaseSensitiveShutdown_array */


        /***
         * START of foundIn_procSdCaseSensEquals
         ***/
        public string foundIn_procSdCaseSensEquals(bool debugMode,
          string pName) {
            // This returns pName on an exact match and "" otherwise. A null pName never equals an
            // entry, so "" is returned.
            string returnValue = "";

            string procedureName = "foundIn_procSdCaseSensEquals";

            string addInfo_ErrTrap = "none";

            try {
                foreach (string s in procSdCaseSensEquals) {
                    if (s.Equals(pName)) {
                        return pName;
                    } /* end if */
                } /* end foreach */
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  addInfo_ErrTrap);
            } /* end catch */

            return returnValue;
        } /* end foundIn_procSdCaseSensEquals */


        public string foundIn_procSdCaseInsensContains(bool debugMode,
          string pName, bool toTextFile) {
            // The return is pName on a match and "" otherwise. A null pName throws on ToLower, the
            // exception is trapped, and "" is returned.
            string returnValue = "";

            string procedureName = "foundIn_procSdCaseInsensContains";

            string addInfo_ErrTrap = "none";

            try {
                foreach (string s in procSdCaseInsensContains) {
                    // With toTextFile set, every comparison is appended to a fixed file under
                    // C:\temp. If that write throws, the failure is trapped once, the logging
                    // stops for this call and the search goes on.
                    if (toTextFile) {
                        try {
                            File.AppendAllText(@"C:\temp\procSdCaseInsensContains.txt",
                              "pName.ToLower(): $" + pName.ToLower() + "$ - i.ToLower(): $" + s.ToLower() + (Environment.NewLine + Environment.NewLine));

                            if (pName.ToLower().Contains(s.ToLower())) {
                                File.AppendAllText(@"C:\temp\procSdCaseInsensContains.txt",
                                  "FOUND" + (Environment.NewLine + Environment.NewLine));
                            } /* end if */
                        } /* end try */ catch (IOException ex) {
                            toTextFile = false;
                            errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                              "0", ex.Message, ex.HResult.ToString(),
                              addInfo_ErrTrap);
                        } /* end catch */
                    }

                    // The match is checked again outside the logging branch, so the result is the
                    // same with or without toTextFile, whether the writes succeed or not.
                    if (pName.ToLower().Contains(s.ToLower())) {
                        return pName;
                    } /* end if */
                } /* end foreach */
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  addInfo_ErrTrap);
            } /* end catch */

            return returnValue;
        } /* end foundIn_procSdCaseInsensContains */
        /***
         * END of foundIn_procSdCaseInsensContains
         ***/



        public int foundIn_browser_array(bool debugMode, string title) {
            // The return is -1 when no browser entry is found, or when title is null, since the
            // exception is trapped. Otherwise it is the position in the title where the first
            // matching entry begins. For example, "News - Google Chrome" returns 4.
            int foundIndex = -1;

            string procedureName = "foundIn_browser_array";

            try {
                int browserBeginningIndex = -1;
                foreach (string s in browser_array) {
                    // IndexOf with a string argument uses the current culture, not ordinal
                    // comparison. This is kept consistent for all entries.
                    browserBeginningIndex = title.IndexOf(s);
                    if (browserBeginningIndex > -1) {
                        return browserBeginningIndex;
                    } /* end if */
                } /* end foreach */
            } /* end try */ catch (Exception ex) {
                errorTrappper.errTrap(moduleName, procedureName, "subProcedureName",
                  "0", ex.Message, ex.HResult.ToString(),
                  "none");
            } /* end catch */

            return foundIndex;
        } /* end foundIn_browser_array */
    } /* end SiteArrays */
} /* end Assist */
