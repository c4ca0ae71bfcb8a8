using Assist.Controllers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Forms;

namespace Assist
{
    public partial class Form1 : Form
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// This is the standard Win32 message that asks a window to close itself.
        /// </summary>
        private static uint WM_CLOSE = 0x0010;

        private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {
            string procedureName = "steamActions";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                // This is cleared every tick so the counts reflect only the current scan.
                foundBlockedApp = false;

                blockUcd();

                if (foundBlockedApp) {
                    blockedAppCount = blockedAppCount + 1;
                    shutdownCount = shutdownCount + 1;
                    if (displayBlockedAppCount) {
                        MessageBox.Show("blockedAppCount: " + blockedAppCount + Environment.NewLine + Environment.NewLine + "shutdownCount: " + shutdownCount
                            + Environment.NewLine + Environment.NewLine + "isNumberAnInteger(blockedAppCount / 5): " + isNumberAnInteger(blockedAppCount / 5));
                    }

                    // This is double division, so it is whole only at multiples of 5. At 5, 5/5 =
                    // 1.0 is true; at 6, 1.2 is false. Because the count resets on a hit, the
                    // elevated helper opens on every 5th consecutive tick that has a block.
                    if (isNumberAnInteger(blockedAppCount / 5)) {
                        blockedAppCount = 0;
                        runAdminSeparateThread(blockedAppName);
                    }


                    // This needs 31 consecutive ticks with a block, about 93 seconds at 3 seconds
                    // each. Any tick without a block resets it at the else branch.
                    if (shutdownCount > 30)      //    > 30 times in 3 seconds tick interval. 
                    {
                        ExitWindows exitWindows = new ExitWindows();
                        exitWindows.shutDownOrMessage("Form1->TimerEventProcessor->shutdownCount  > 30");
                    }
                }
                else {
                    // Both counts only grow over unbroken runs of ticks that found a block.
                    blockedAppCount = 0;
                    shutdownCount = 0;
                }

                // This and the process search run every tick, whether or not anything was blocked.
                global.addToCount(allDebugMode);

                gbProcesses.searchProcesses(allDebugMode, msgNotShutdownMode, allProcessesToTextFile);
            }
            catch (Exception error){
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
        }

    private void sendToMonitor()
    {
        string procedureName = "isNumberAnInteger";
        string subProcedureName = "subProcedureName";
        string errorLine = "0";

        try
        {
            GB_Registry gB_Registry = new GB_Registry();
            // This is called after each close. A failure is logged and the scan goes on.
            gB_Registry.saveString("HKEY_CURRENT_USER", @"Control Panel\Accessibility\SoundSentry", "tweeter", "on");
        }
        catch (Exception error)
        {
            errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
        }
    }



    bool isNumberAnInteger(double x)
    {
        bool boolValue = false;
        string procedureName = "isNumberAnInteger";
        string subProcedureName = "subProcedureName";
        string errorLine = "0";

        try
        {
            // Convert.ToInt32 rounds to the nearest integer, so the exact comparison below is what
            // rejects fractions. NaN or values outside the int range throw, get logged, and return
            // false.
            int tempInt = Convert.ToInt32(x);

            if (x == tempInt)
            {
                boolValue = true;
            }
        }
        catch (Exception error)
        {
            errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
        }

        return boolValue;
    }




    //this function now launches another program so that this assist.exe does not operate a admin, as this may cause a load of problems for the user.
    void runAdminSeparateThread(string blockedAppName)
    {
        string procedureName = "runAdminSeparateThread";
        string subProcedureName = "subProcedureName";
        string errorLine = "0";

        try
        {


            //settings.exe
            RunProcessAsAdmin("settings.exe", quoteArgument(blockedAppName));
        }
        catch (Exception error)
        {
            errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
        }

    }

    string quoteArgument(string value)
    {
        // Uses Windows command-line quoting. Backslashes before a quote are doubled and the quote
        // is escaped, so a\"b becomes "a\\\"b". Null becomes "".
        string escaped = Regex.Replace(value ?? "", @"(\\*)""", @"$1$1\""");
        // Trailing backslashes are doubled so they cannot escape the closing quote. C:\dir\
        // becomes "C:\dir\\".
        escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
        return "\"" + escaped + "\"";
    }

    void RunProcessAsAdmin(string exeName, string parameters)
    {
        string procedureName = "RunProcessAsAdmin";
        string subProcedureName = "subProcedureName";
        string errorLine = "0";

        try
        {

            ProcessStartInfo proc = new ProcessStartInfo();
            // UseShellExecute must be true for the "runas" verb to raise the elevation prompt.
            proc.UseShellExecute = true;
            string mySettingsLocation = getSettingsLocation();
            proc.WorkingDirectory = mySettingsLocation;

            proc.FileName = Path.Combine(mySettingsLocation, exeName);

            proc.Verb = "runas";
            proc.Arguments = parameters;
            proc.ErrorDialog = true;


            Process.Start(proc);
        }
        catch (System.ComponentModel.Win32Exception error)
        {
            // Declining the elevation prompt raises this exception. That case is not logged.
            if (!error.Message.Contains("The operation was canceled by the user")) {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
        }
    }

    string getSettingsLocation()
    {
        String myReturn = "";

        string procedureName = "getSettingsLocation";
        string subProcedureName = "subProcedureName";
        string errorLine = "0";

        try
        {
            GB_Registry gB_Registry = new GB_Registry();


            string savedEndPoint = gB_Registry.decryptedEntryValue(true, "saep").Trim();

            // An empty "saep" value falls back to the Desktop. On an exception, an empty string is
            // returned.
            if (savedEndPoint == "")
            {
                myReturn = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            else
            {
                myReturn = savedEndPoint;
            }
        }
        catch (Exception error)
        {
            errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
        }

        return myReturn;
    }

        void startTimer()
        {
            // The timer is static and the handler is added on each call, so this must run only
            // once. A second call would run TimerEventProcessor twice per tick.
            myTimer.Tick += new EventHandler(TimerEventProcessor);

            myTimer.Interval = 3 * 1000;        // 3 seconds
            myTimer.Start();
        }



        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            bool createdNew = false;
            var mutexName = @"assist" + WindowsIdentity.GetCurrent().User.AccountDomainSid;
            // The out value is true when this call created the mutex. False means another instance
            // holds it, so this one exits. The name carries the account domain SID of the current
            // user.
            var mutex = new System.Threading.Mutex(true, mutexName, out createdNew);

            if (!createdNew) {
                Application.ExitThread();
            }

            errorTrappper.debugMode = allDebugMode;

            Test test = new Test();

            // When debugging is not allowed, every debug flag listed here is forced off before
            // startActions reads them.
            if (!test.allowGamblingDebugMode(allDebugMode)) {
                allDebugMode = false;
                testMode = false;
                gamblingDebugMode = false;
                individualCode_testMode = false;
                allOpenWindowsToTextFile = false;
                bulkUrlTestMode_byPassNotResolved = false;
                displayBlockedAppCount = false;
            }

            if (!testMode) {
                startActions();     //this function will either be hidden or shown
            } else {
                startActions();
            }

        }

        protected override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);
            // Setting Visible to false raises VisibleChanged again. Visible is already false at
            // that point, so this does not loop.
            this.Visible = false;
        }

        //variables that are required during the debug stage.
        bool allDebugMode = false;  //this is the main debugging mode which will be mandatory during the test phases. if this is not allowed then all other debugging variables will be off/false.
        bool testMode = false;
        bool gamblingDebugMode = false;
        bool individualCode_testMode = false;
        bool bulkUrlTestMode_byPassNotResolved = false;
        bool displayBlockedAppCount = false;
        bool msgNotShutdownMode = false;   //during the test stage, this will send a msgbox instead of shutting down your computer. this is as a result of some incidences which caused the computer to infinity loop, if I did a mistake.

        string versionCode = "108";
            ErrorTrappper errorTrappper = new ErrorTrappper();
        string moduleName = "Form1";

        SiteArrays siteArrays = new SiteArrays();
        Steam steam = new Steam();
        bool steamMadeVisbleByPerson = false;
        Global global = new Global();
        bool foundBlockedApp = false;
        Double blockedAppCount = 0;
        String blockedAppName = "";
        double shutdownCount = 0;
        GB_Processes gbProcesses = new GB_Processes();
        bool allProcessesToTextFile = InternalConfig.allProcessesToTextFile;
        bool allOpenWindowsToTextFile = InternalConfig.allOpenWindowsToTextFile;
        static System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();

        private void startActions()
        {
            string procedureName = "startActions";
            string subProcedureName = "subProcedureName_startActions";
            string errorLine = "0";

            try
            {
                this.Visible = false;

                // The arrays and requirements must load before the timer starts, because every
                // tick reads them.
                siteArrays.loadArrays(debugMode: allDebugMode);

                gbProcesses.loadRequirements(allDebugMode);

                steam.deleteAllRequiredFiles(allDebugMode);



                startTimer();

                VersionCode versionCode = new VersionCode();
                versionCode.setVersionCode(errorTrappper.debugMode, this.versionCode);
            }
            catch (Exception error)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }

        }
    void errorTest()
    {
        string procedureName = "errorTest";
        string subProcedureName = "subProcedureName";
        string errorLine = "0";

        try
        {
            int z = 0;
            errorLine = "1";
            int aa = 100 / z;
        }
        catch (Exception error)
        {
            errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
        }
    }

    private void closeWindow(IntPtr hWindow, string calledBy)
    {
        string procedureName = "foundIpMatch";
        string subProcedureName = "subProcedureName";
        string errorLine = "0";
        string extraInfo = "none";

        try
        {
            if(gamblingDebugMode) {
                // C:\temp must exist in this mode. Otherwise the exception skips SendMessage and
                // the window stays open.
                File.AppendAllText(@"C:\temp\closeWindows.txt", "calledBy: $" + calledBy + "$" + Environment.NewLine);
            }

            // SendMessage waits until the target window has handled WM_CLOSE. The window may still
            // decline to close.
            SendMessage(hWindow, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
        }
        catch (Exception error)
        {
            errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), extraInfo);
        }

    }

    private void blockUcd()
        {
            string procedureName = "blockUcd";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                Boolean steamVisible = false;

                foreach (KeyValuePair<IntPtr, string> window in OpenWindowGetter.GetOpenWindows()) {
                    IntPtr handle = window.Key;
                    string title = window.Value;

                    if (allOpenWindowsToTextFile) {
                        File.AppendAllText(@"C:\temp\AllOpenWindows.txt", "title: $" + title + "$" + Environment.NewLine);
                    }

                    int  indexOf_browser = siteArrays.foundIn_browser_array(debugMode: allDebugMode, title: title);

                    if (indexOf_browser > -1)  {

                        if (!siteArrays.allowedThroughPrimaryArrays(url: title, gamblingDebugMode: gamblingDebugMode,
                            debugMode: allDebugMode, blockSteamMarket: global.blockSteamMarket, indexOf_browser: indexOf_browser) )  {

                            closeWindow(hWindow: handle, calledBy: "blockUcd->!siteArrays.allowedThroughPrimaryArrays");

                            this.foundBlockedApp = true;
                            this.blockedAppName = title;
                            sendToMonitor();
                        }

                        /* this is here to check for urls in the browser that have not resolved. as the browser may use the internet cache in that case and not loaded id.
                        so just bypass the Url to resovled.online.  or a local DNS error such as Origin DNS error. or on that asus router  Wartungsarbeiten*/
                        if (bulkUrlTestMode_byPassNotResolved) {
                            // Closes when the title contains any of the listed error texts, or
                            // contains "Cannot reach this page". This runs even if the window was
                            // already closed above. It never sets foundBlockedApp, so these closes
                            // add nothing to either count.
                            if (!(!title.Contains("Access denied ") && !title.Contains("Wartungsarbeiten") && !title.Contains("Origin DNS error") && !title.Contains("403 - Forbidden")
                                && !title.Contains("Default Web Site Page")  && !title.Contains("Access to this site has or may be restricted or prohibited from your current location")
                                && !title.Contains("This site isn’t secure") && !title.Contains("HTTP 403 Forbidden")  && !title.Contains("HTTP 404 Not Found") && !title.Contains("503 Service Temporarily ") 
                                && !title.Contains("Can’t reach this page")) || title.Contains("Cannot reach this page")) 
                            {
                                closeWindow(hWindow: handle, calledBy: "blockUcd->bulkUrlTestMode_byPassNotResolved");
                                sendToMonitor();
                            }

                        }
                    }
                    else
                    {
                        // These are exact, case-sensitive title matches. The next branch matches
                        // case-insensitive substrings.
                        if (title.Equals("RAVE") || title.Equals("MEmu") || title.Equals("NoxPlayer") || title.Equals("Genymotion") || title.Equals("VM VirtualBox") || title.Equals("LDPlayer")  || title.Equals("BlueStacks")) {
                            closeWindow(hWindow: handle, calledBy: "blockUcd->title.Equals");
                            this.foundBlockedApp = true;
                            this.blockedAppName = title;

                            sendToMonitor();
                        }
                        else if (title.ToLower().Contains("Instance Manager".ToLower()) || title.ToLower().Contains("iPadian".ToLower()) || title.ToLower().Contains("PingBooster".ToLower()) || title.ToLower().Contains("OS Player".ToLower()) || title.ToLower().Contains("App Player".ToLower()))
                        {
                            closeWindow(hWindow: handle, calledBy: "blockUcd->title.ToLower().Contains");
                            this.foundBlockedApp = true;
                            this.blockedAppName = title;

                            sendToMonitor();
                        }
                        else if(!siteArrays.foundIn_titleCaseSensitiveShutdown_array(allDebugMode,title).Equals("")) {
                            ExitWindows exitWindows = new ExitWindows();
                            exitWindows.shutDownOrMessage("Form1->blockUcd->foundIn_titleCaseSensitiveShutdown_array->title: $" + title + "$");
                        }
                        else {
                            if (!siteArrays.allowedThroughArrays_gamblingProgramOrUnknown(title, gamblingDebugMode, allDebugMode))  {

                            closeWindow(hWindow: handle, calledBy: "blockUcd->!siteArrays.allowedThroughArrays_gamblingProgramOrUnknown");
                            this.foundBlockedApp = true;
                            this.blockedAppName = title;

                            sendToMonitor();
                        }

                        }

                    }

                    // This is checked for every window, whichever branch above ran. The flag is
                    // cleared after one close, so only the first Steam window is closed.
                    if (title.Equals("Steam"))  {

                        steamVisible = true;

                        if (steam.steamUsedForGmbling) {
                            closeWindow(hWindow: handle, calledBy: "blockUcd->steam.steamUsedForGmbling");
                            steam.steamUsedForGmbling = false;
                            sendToMonitor();
                        } 
                    }
                }




                steamActions(steamVisible);

            }
            catch (Exception error)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
        }



        void steamActions(Boolean steamVisible)
        {
            string procedureName = "steamActions";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                if (steamVisible) {
                    // This stays true once Steam has been seen; nothing shown resets it. From then
                    // on the count is updated every tick with the current visibility.
                    steamMadeVisbleByPerson = true;
                }

                if (steamMadeVisbleByPerson) {
                    steam.addToSteamCount(allDebugMode, steamVisible, gamblingDebugMode, global.blockSteamMarket);
                }
            }
            catch (Exception error)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }

        }
    }
}
