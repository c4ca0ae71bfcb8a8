using System;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Settings
{
    class SiteConnectivity
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        String moduleName = "SiteConnectivity";
        InternalConfig internalConfig = new InternalConfig();

        public async Task<bool> siteConnectionAvailableAsync(String siteUrl)
        {
            String procedureName = "siteConnectionAvailable";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    bool siteAvailable = await IsSiteAvailableAsync(siteUrl);

                    if (siteAvailable)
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
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return false;
        }

        private static async Task<bool> IsSiteAvailableAsync(String siteUrl)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Head, new Uri(siteUrl));
                    HttpResponseMessage response = await client.SendAsync(request);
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
