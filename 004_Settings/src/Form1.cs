using System;
using System.Drawing;
using System.Windows.Forms;

namespace Settings
{
    public partial class Form1 : Form
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        string moduleName = "Form1";
        InternalConfig internalConfig = new InternalConfig();

        /// <summary>
        /// The title of the blocked window when Assist opens this window, else nothing.
        /// </summary>
        string[] arguments;

        public Form1(string[] arguments)
        {
            this.arguments = arguments;
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            string procedureName = "Form1_Load";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                bool debugMode = internalConfig.get_icDebugMode();

                if (arguments.Length > 0)
                {
                    labelBlocked.Text = "Blocked program: " + arguments[0];
                    Recording recording = new Recording();
                    recording.record(debugMode, arguments[0]);
                }

                GB_Version gb_Version = new GB_Version();
                labelVersion.Text = "Version: " + gb_Version.getVersion(debugMode);

                GB_Type gb_Type = new GB_Type();
                labelType.Text = "Product type: " + gb_Type.getGB_Type(debugMode);

                // Both reply later through displayCeaseDate, protectionStatusNotFound and
                // checkForUpdates; an unreachable server leaves their lines as they are.
                new LmsCeaseProtectionMsg().actions(this);
                new LmsUpdate().actions(this, InternalConfig.winvcupdate_djangoAppName);
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }
        }

        /// <summary>
        /// Shows what the licence server replied; additionalFlagged (under 15 days left) marks it red.
        /// </summary>
        public void displayCeaseDate(string protectionStatus, string protectionCeaseDate, bool additionalFlagged)
        {
            labelProtection.Text = "Protection status: " + protectionStatus + " - protection ceases: " + protectionCeaseDate;
            labelProtection.ForeColor = additionalFlagged ? Color.Red : SystemColors.ControlText;
        }

        public void protectionStatusNotFound()
        {
            labelProtection.Text = "No protection status was found.";
            labelProtection.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Compares the update server's version code with the installed one (csdv); a missing or
        /// unreadable code counts as 0.
        /// </summary>
        public void checkForUpdates(int serverVersionCode)
        {
            string procedureName = "checkForUpdates";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                GB_Registry gb_Registry = new GB_Registry();
                int installedVersionCode;
                int.TryParse(gb_Registry.entryValue(internalConfig.get_icDebugMode(), "csdv").Trim(), out installedVersionCode);

                if (serverVersionCode > installedVersionCode)
                {
                    labelUpdate.Text = "An update is available (version code " + serverVersionCode + ", installed " + installedVersionCode + ").";
                }
                else
                {
                    labelUpdate.Text = "No update available (installed version code " + installedVersionCode + ").";
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }
        }

        private void buttonUninstall_Click(object sender, EventArgs e)
        {
            string procedureName = "buttonUninstall_Click";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                Security security = new Security();
                if (security.correctPassword(internalConfig.get_icDebugMode(), textBoxPassword.Text))
                {
                    labelPassword.Text = "Uninstalling.";
                    GB_Uninstall gb_Uninstall = new GB_Uninstall();
                    gb_Uninstall.uninstall(internalConfig.get_icDebugMode());
                }
                else
                {
                    labelPassword.Text = "Wrong password.";
                }
                textBoxPassword.Clear();
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }
        }
    }
}
