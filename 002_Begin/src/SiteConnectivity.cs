using System;
using System.Windows.Forms;
using System.Management;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net.NetworkInformation;

namespace Begin
{
    class SiteConnectivity
    {
        private readonly ErrorTrappper errorTrappper = new ErrorTrappper();
        private readonly string moduleName = "SiteConnectivity";
        private readonly InternalConfig internalConfig = new InternalConfig();

        public async Task<bool> siteConnectionAvailableAsync(string siteUrl)
        {
            const string procedureName = "siteConnectionAvailable";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    bool isSiteAvailable = await IsSiteAvailableAsync(siteUrl);
                    if (isSiteAvailable)
                    {
                        return true;
                    }
                    if (InternalConfig.icTestMode)
                    {
                        MessageBox.Show("The site is not available.");
                    }
                }
                else
                {
                    if (InternalConfig.icTestMode)
                    {
                        MessageBox.Show("Network is not available, handle the absence of network here");
                    }
                }
            }
            catch (Exception e)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return false;
        }

        private static async Task<bool> IsSiteAvailableAsync(string siteUrl)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    HttpResponseMessage response = await client.SendAsync(new HttpRequestMessage(HttpMethod.Head, new Uri(siteUrl)));
                    return response.IsSuccessStatusCode;
                }
            }
            catch (HttpRequestException)
            {
                return false;
            }
        }
    }
}
