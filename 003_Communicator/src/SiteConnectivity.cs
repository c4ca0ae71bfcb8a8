using System;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Net.Http;
using System.Windows.Forms;

namespace Communicator
{
    class SiteConnectivity
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();

        string moduleName = "SiteConnectivity";

        InternalConfig internalConfig = new InternalConfig();
        public async Task<Boolean> siteConnectionAvailableAsync(string siteUrl)
        {
            string procedureName = "siteConnectionAvailable";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    Boolean isSiteAvailable = await IsSiteAvailableAsync(siteUrl);

                    if (isSiteAvailable)
                    {
                        return true;
                    }
                    else
                    {
                        if (internalConfig.get_icDebugMode())
                        {
                            MessageBox.Show("The site is not available.");
                        }
                    }
                }
                else
                {
                    if (internalConfig.get_icDebugMode())
                    {
                        MessageBox.Show("Network is not available, handle the absence of network here");
                    }
                }                         
                
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(internalConfig.get_icDebugMode(), moduleName, procedureName, subProcedureName,
                    errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return false;
        }
        private static async Task<bool> IsSiteAvailableAsync(string siteUrl)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    var response = await client.SendAsync(new HttpRequestMessage(HttpMethod.Head, new Uri(siteUrl)));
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
