using System;
using System.IO;
using System.Windows.Forms;

namespace Communicator
{
    public partial class Form1 : Form
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        string moduleName = "Form1";
        InternalConfig internalConfig = new InternalConfig();

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the download page of the registered edition, then ends the program.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string procedureName = "Form1_Load";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                GlobalVariableUpdater globalVariableUpdater = new GlobalVariableUpdater();
                globalVariableUpdater.update_workPathDoubleBS(Path.GetDirectoryName(Application.ExecutablePath) + "\\");

                DownloadFromEdge downloadFromEdge = new DownloadFromEdge();
                downloadFromEdge.updateRegisterdVersion();
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(internalConfig.get_icDebugMode(), moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }
            this.Close();
        }
    }
}
