using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Text;
using System.Net.Http;
using System.Threading.Tasks;

namespace Settings
{
    class LmsUpdate
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        String moduleName = "LmsUpdate";
        InternalConfig internalConfig = new InternalConfig();

        String this_djangoAppName = "";

        Form1 form1;

        public void actions(Form1 form, string djangoAppName)
        {
            this_djangoAppName = djangoAppName;

            form1 = form;

            checkToProceed();
        }

        private async void checkToProceed()
        {
            string procedureName = "checkToProceed";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                SiteConnectivity siteConnectivity = new SiteConnectivity();
                bool isAvailable = await siteConnectivity.siteConnectionAvailableAsync(baseUrl());

                if (isAvailable)
                {
                    contactLms();
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }
        }

        private void contactLms()
        {
            String procedureName = "sendToLms";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                if(InternalConfig.winvcupdate_testValues)
                {
                    test_prepareToPostJson();
                }
                else
                {
                    live_prepareToPostJson();
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }
        }

        private async void live_prepareToPostJson()
        {
            String procedureName = "live_prepareToPostJson";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                if(InternalConfig.winvcupdate_createError)
                {
                    createError();
                }

                String json = "";
                GB_Json gb_Json = new GB_Json();

                if(InternalConfig.winvcupdate_createJsonError)
                {
                    gb_Json.add_name_valuePair_noQuotesOnValue("placeholder", "CREATE ERROR PLACEHOLDER}]");
                }

                WMI wmi = new WMI();
                String motherboard = wmi.getMotherBoardID();

                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), "motherboard", motherboard);

                Serial serial = new Serial();
                String fsoSerial = serial.fsoFirstFixedSerialNumber(internalConfig.get_icDebugMode());

                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), "fsoSerial", fsoSerial);
                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), "lastErrorFound", lastFoundErrors());

                GB_Json gb_Json_2 = new GB_Json();

                gb_Json_2.add_name_valuePair(internalConfig.get_icDebugMode(), "rememberedJsonErr", rememberedJsonErr());
                gb_Json_2.add_name_valuePair(internalConfig.get_icDebugMode(), "rememberedErrorTrapper", rememberGenErr());
                gb_Json_2.surroundAsObject(internalConfig.get_icDebugMode());

                gb_Json.add_name_valuePair_noQuotesOnValue("extraInfo", gb_Json_2.stringStore.Trim());
                gb_Json.surroundAsObject(internalConfig.get_icDebugMode());

                json = gb_Json.stringStore.Trim();
                String url = baseUrl() + "/winvcupdate/";

                processResponse(await Task.Run(() => postJson(url, json)));

                if (InternalConfig.winvcupdate_valuesToFiles)
                {
                    string allTextLocation = "c:\\temp\\" + this_djangoAppName + "_postedJson.txt";
                    string json_testThatSucceeds = "{\"guid\":\"bbbbb\"}";

                    File.AppendAllText(allTextLocation, "JSON_TestThatSucceeds:" + Environment.NewLine + Environment.NewLine);
                    File.AppendAllText(allTextLocation, json_testThatSucceeds + Environment.NewLine + Environment.NewLine);

                    File.AppendAllText(allTextLocation, "posttUrl: $" + url + "$" + Environment.NewLine + Environment.NewLine);

                    File.AppendAllText(allTextLocation, json + Environment.NewLine + Environment.NewLine);

                    File.AppendAllText(allTextLocation, "JSON:" + Environment.NewLine + Environment.NewLine);
                    File.AppendAllText(allTextLocation, json + Environment.NewLine + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }
        }

        private async void test_prepareToPostJson()
        {
            String procedureName = "test_prepareToPostJson";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                if(InternalConfig.winvcupdate_createError)
                {
                    createError();
                }

                String json = "";
                GB_Json gb_Json = new GB_Json();

                if(InternalConfig.winvcupdate_createJsonError)
                {
                    gb_Json.add_name_valuePair_noQuotesOnValue("placeholder", "CREATE ERROR PLACEHOLDER}]");
                }

                WMI wmi = new WMI();
                String motherboard = wmi.getMotherBoardID();

                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), "motherboard", "unique_id_1");

                Serial serial = new Serial();
                String fsoSerial = serial.fsoFirstFixedSerialNumber(internalConfig.get_icDebugMode());

                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), "fsoSerial", fsoSerial);
                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), "lastErrorFound", lastFoundErrors());

                GB_Json gb_Json_2 = new GB_Json();

                gb_Json_2.add_name_valuePair(internalConfig.get_icDebugMode(), "rememberedJsonErr", rememberedJsonErr());
                gb_Json_2.add_name_valuePair(internalConfig.get_icDebugMode(), "rememberedErrorTrapper", rememberGenErr());
                gb_Json_2.surroundAsObject(internalConfig.get_icDebugMode());

                gb_Json.add_name_valuePair_noQuotesOnValue("extraInfo", gb_Json_2.stringStore.Trim());
                gb_Json.surroundAsObject(internalConfig.get_icDebugMode());

                json = gb_Json.stringStore.Trim();
                String url = baseUrl() + "/winvcupdate/";

                processResponse(await Task.Run(() => postJson(url, json)));

                if (InternalConfig.winvcupdate_valuesToFiles)
                {
                    string allTextLocation = "c:\\temp\\" + this_djangoAppName + "_postedJson.txt";
                    string json_testThatSucceeds = "{\"guid\":\"bbbbb\"}";

                    File.AppendAllText(allTextLocation, "JSON_TestThatSucceeds:" + Environment.NewLine + Environment.NewLine);
                    File.AppendAllText(allTextLocation, json_testThatSucceeds + Environment.NewLine + Environment.NewLine);

                    File.AppendAllText(allTextLocation, "posttUrl: $" + url + "$" + Environment.NewLine + Environment.NewLine);

                    File.AppendAllText(allTextLocation, json + Environment.NewLine + Environment.NewLine);

                    File.AppendAllText(allTextLocation, "JSON:" + Environment.NewLine + Environment.NewLine);
                    File.AppendAllText(allTextLocation, json + Environment.NewLine + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }
        }


        private void createError()
        {
            String procedureName = "live_prepareToPostJson";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            int value1 = 10;
            int value2 = 0;
            try
            {
                int result = value1 / value2;
            }
            catch(ArithmeticException ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }
        }

        private String lastFoundErrors()
        {
            String returnValue = "None";

            String procedureName = "lastFoundErrors";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                GB_Registry registry = new GB_Registry();
                String registeredLastFoundError = registry.getString(internalConfig.get_icDebugMode(), InternalConfig.winvcupdate_HkeyType, InternalConfig.winvcupdate_regSubkey, "lastErrorFound").Trim();

                String compiled = "Live - " + lastErrorFound() + " - Stored - " + registeredLastFoundError;

                if(compiled.Equals("Live - None - Stored - None"))
                {
                    compiled = "None";
                }

                returnValue = compiled;
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return returnValue;
        }

        private String lastErrorFound()
        {
            String returnValue = "None";

            String lastErrorFound = errorTrappper.getLastError().Trim();

            if(!lastErrorFound.Equals(""))
            {
                returnValue = lastErrorFound;
            }

            return returnValue;
        }

        private String rememberGenErr()
        {
            String returnValue = "None";

            String procedureName = "rememberGenErr";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                GB_Registry registry = new GB_Registry();
                String registeredRememberedError = registry.getString(internalConfig.get_icDebugMode(), InternalConfig.wingbsettings_HkeyType, InternalConfig.wingbsettings_regSubkey, "rememberGenErr").Trim();

                if(registeredRememberedError.Trim().Equals(""))
                {
                    registeredRememberedError = "None";
                }

                registeredRememberedError = registeredRememberedError.Replace("\"", "_QT_");
                registeredRememberedError = registeredRememberedError.Replace("\n", " ");
                registeredRememberedError = registeredRememberedError.Replace("\r", " ");
                registeredRememberedError = Regex.Replace(registeredRememberedError, @"\s+", " ");

                returnValue = registeredRememberedError;
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return returnValue;
        }

        private String rememberedJsonErr()
        {
            String returnValue = "None";

            String procedureName = "rememberedJsonErr";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                GB_Registry registry = new GB_Registry();
                String registeredRememberedError = registry.getString(internalConfig.get_icDebugMode(), InternalConfig.winvcupdate_HkeyType, InternalConfig.winvcupdate_regSubkey, "rememberedJsonErr").Trim();

                if(registeredRememberedError.Trim().Equals(""))
                {
                    registeredRememberedError = "None";
                }

                returnValue = registeredRememberedError;
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return returnValue;
        }

        private String postJson(String url, String json)
        {
            String returnValue = "";

            String procedureName = "postJson";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            GB_Registry registry = new GB_Registry();

            try
            {
                // Client and post.
                using (HttpClient client = new HttpClient())
                using (StringContent theContent = new StringContent(json, Encoding.UTF8, "application/json"))
                {
                    HttpResponseMessage response = client.PostAsync(url, theContent).Result;
                    String returnValueLocal = response.Content.ReadAsStringAsync().Result;

                    if (InternalConfig.winvcupdate_valuesToFiles)
                    {
                        string allTextLocation = "c:\\temp\\" + this_djangoAppName + "_returnValue.txt";

                        File.AppendAllText(allTextLocation, "returnValue:" + Environment.NewLine + returnValueLocal + Environment.NewLine + Environment.NewLine);
                    }

                    returnValue = returnValueLocal;

                    String resultValue = "";
                    if (response.StatusCode == HttpStatusCode.Created)
                    {
                        resultValue = "true";
                        registry.saveString(internalConfig.get_icDebugMode(), InternalConfig.winvcupdate_HkeyType, InternalConfig.winvcupdate_regSubkey, "lastErrorFound", "None");
                    }
                    else
                    {
                        prepareToPostError("postJson->: httpStatusCode_Created equals false - result.StatusCode: " + response.StatusCode.ToString() + " - returnValue: " + returnValueLocal, json);
                        resultValue = "false";

                        registry.saveString(internalConfig.get_icDebugMode(), InternalConfig.winvcupdate_HkeyType, InternalConfig.winvcupdate_regSubkey, "lastErrorFound", "Not created->result.StatusCode - " + response.StatusCode.ToString());
                        registry.saveString(internalConfig.get_icDebugMode(), InternalConfig.winvcupdate_HkeyType, InternalConfig.winvcupdate_regSubkey, "rememberedJsonErr", "Not created->result.StatusCode - " + response.StatusCode.ToString());
                    }

                    if (InternalConfig.winvcupdate_displayPostStatus)
                    {
                        MessageBox.Show(this_djangoAppName + "->postJson->HttpStatusCode.Created:" + Environment.NewLine + resultValue + Environment.NewLine + Environment.NewLine + "result.StatusCode:" + Environment.NewLine + response.StatusCode.ToString() + Environment.NewLine + Environment.NewLine + "returnValue:" + returnValueLocal);
                    }
                }
            }
            catch (Exception ex)
            {
                registry.saveString(internalConfig.get_icDebugMode(), InternalConfig.winvcupdate_HkeyType, InternalConfig.winvcupdate_regSubkey, "lastErrorFound", "catch->Message - " + ex.Message + " HResult - " + ex.HResult.ToString());

                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");

                if(InternalConfig.winvcupdate_displayJsonErr)
                {
                    MessageBox.Show(this_djangoAppName + "->postJson->displayJsonErr:" + ex.HResult.ToString());
                }
                else
                {
                    prepareToPostError("postJson->errorTrappper: " + ex.Message, json);
                }
            }

            return returnValue;
        }

        public String prepareToPostError(String errType, String json)
        {
            String returnValue = "";

            String procedureName = "prepareToPostError";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                String jsonQuotesReplaced = json.Replace("\"", "_QT_");

                String errorText = "Windows - ErrorType: " + errType + " - jsonQuotesReplaced: " + jsonQuotesReplaced;

                if (internalConfig.get_icDebugMode() || InternalConfig.winvcupdate_displayServerResponse)
                {
                    MessageBox.Show("prepareToPostError: " + errorText);
                }

                postPhp("https://www.vendor-errors.example/php/lms/errors/all/2/errors.php", "errors=" + WebUtility.UrlEncode(errorText) + "&djangoApp=" + this_djangoAppName + "&ghjfidhs=ERROR_ENDPOINT_KEY_PLACEHOLDER");
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return returnValue;
        }

        public String postPhp(String url, String data)
        {
            String returnValue = "";

            String procedureName = "postPhp";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                String responseFromServer = null;

                byte[] bytes = Encoding.ASCII.GetBytes(data);

                HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(url);

                myRequest.Method = "POST";
                myRequest.ContentType = "application/x-www-form-urlencoded";
                myRequest.ContentLength = bytes.Length;

                using (Stream myStream = myRequest.GetRequestStream())
                {
                    myStream.Write(bytes, 0, bytes.Length);
                }

                using (HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse())
                using (Stream stream = myResponse.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream))
                {
                    responseFromServer = reader.ReadToEnd();
                }

                returnValue = responseFromServer.Trim() + "\n";
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return returnValue;
        }

        public class NameValuePairs
        {
            public String name { get; set; }
            public String value { get; set; }
        }

        private void processResponse(String response)
        {
            String procedureName = "processResponse";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                if(InternalConfig.winvcupdate_displayServerResponse)
                {
                    MessageBox.Show(this_djangoAppName + "->processResponse->response->pre: $" + response + "$");
                }

                // Get a list of the server name/value pairs returned
                List<NameValuePairs> nameValuePairsFromJson = getNameValuePairsFromJson(response.Trim());

                String serverVersionCodeValue = "";

                foreach (NameValuePairs item in nameValuePairsFromJson)
                {
                    if (InternalConfig.winvcupdate_displayResponseItems)
                    {
                        MessageBox.Show("nameValuePairsFromJson->name: $" + item.name + "$ - value: $" + item.value + "$");
                    }

                    if (item.name.Equals("versionCode"))
                    {
                        serverVersionCodeValue = item.value.Trim();
                        form1.checkForUpdates(versionCodeValue(serverVersionCodeValue));
                    }
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }
        }

        private int versionCodeValue(String input)
        {
            String procedureName = "versionCodeValue";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            int returnValue = 0;

            try
            {
                int result;
                if (int.TryParse(input, out result))
                {
                    return result;
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return returnValue;
        }

        private List<NameValuePairs> getNameValuePairsFromJson(String serverJsonString)
        {
            List<NameValuePairs> returnValue = new List<NameValuePairs>();

            String procedureName = "getNameValuePairsFromJson";
            String subProcedureName = "getNameValuePairsFromJson_2";
            String errorLine = "0";

            try
            {
                // Get name/value pairs
                GB_Json gb_Json = new GB_Json();

                errorLine = "1";
                String noCurlies = gb_Json.removeCurlyBraces(internalConfig.get_icDebugMode(), serverJsonString);

                errorLine = "2";
                string[] stringsComma = noCurlies.Split(',');

                errorLine = "3";
                int i = -1;

                errorLine = "4";
                foreach (String item in stringsComma)
                {
                    errorLine = "5";
                    i += 1;

                    errorLine = "6";
                    string[] stringsColon = item.Split(new[] { ':' }, 2);

                    errorLine = "7";
                    int j = 0;

                    errorLine = "8";
                    NameValuePairs nvp = new NameValuePairs();

                    errorLine = "9";
                    foreach (String itemSc in stringsColon)
                    {
                        errorLine = "10";
                        String noQuotes = gb_Json.removeQuotes(internalConfig.get_icDebugMode(), itemSc);

                        errorLine = "11";
                        if (j.Equals(0))
                        {
                            errorLine = "12";
                            nvp.name = noQuotes;
                        }
                        else
                        {
                            errorLine = "13";
                            nvp.value = noQuotes;
                        }

                        errorLine = "14";
                        j += 1;

                        errorLine = "15";
                        if (j > 1)
                        {
                            errorLine = "16";
                            j = 0;
                        }

                        errorLine = "17";
                    }

                    returnValue.Add(nvp);

                    errorLine = "19";
                }

                errorLine = "20";
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return returnValue;
        }

        private String baseUrl()
        {
            String returnValue = "None";

            String procedureName = "baseUrl";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                returnValue = "https://www.vendor-updates.example";

                if (InternalConfig.testURL)
                {
                    returnValue = InternalConfig.testUrlAddress;
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return returnValue;
        }
    }
}
