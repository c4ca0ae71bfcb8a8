/*
 * Asks a web server for this machine's protection status and shows the answer on the main form.
 * actions stores the form and starts checkToProceed, which goes on only if the site is reachable;
 * contactLms then picks the test or live builder. Both builders make a JSON body from a
 * motherboard field, the first fixed drive serial and error notes kept in the registry, post it on
 * a pool thread, and hand the reply to processResponse. processResponse splits the flat reply into
 * name/value pairs and calls back into the form. A failed post is saved to registry values that
 * the next run puts back into the body, and is also sent as form data to a separate error endpoint
 * through prepareToPostError and postPhp. Most methods catch their own exceptions, pass them to
 * errorTrappper and return a default value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Net.Http;
using System.Management;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Net;

namespace Settings
{
    /// <summary>
    /// One instance holds the form reference and a single errorTrappper. actions must run before
    /// anything else, because processResponse calls into form1.
    /// </summary>
    class LmsCeaseProtectionMsg
    {
        /// <summary>
        /// Null until actions sets it. processResponse dereferences it when the reply comes back.
        /// </summary>
        private Form1 form1;
        /// <summary>
        /// lastErrorFound reads getLastError from this same instance, so it reports what this
        /// object's methods have passed to it.
        /// </summary>
        private ErrorTrappper errorTrappper = new ErrorTrappper();
        /// <summary>
        /// Passed as the module argument with every error this class reports.
        /// </summary>
        private string moduleName = "LmsCeaseProtectionMsg";
        /// <summary>
        /// Used only for get_icDebugMode. Every other setting is read from static members of
        /// InternalConfig.
        /// </summary>
        private InternalConfig internalConfig = new InternalConfig();

        /// <summary>
        /// Entry point. checkToProceed is async void, so actions returns at its first await, before
        /// any status is known. The form only hears the result later, through displayCeaseDate or
        /// protectionStatusNotFound.
        /// </summary>
        public void actions(Form1 form)
        {
            form1 = form;
            checkToProceed();
        }

        /// <summary>
        /// Callers cannot await this method. Exceptions thrown after the await still land in this
        /// catch, because they are raised inside the same try.
        /// </summary>
        private async void checkToProceed()
        {
            string procedureName = "checkToProceed";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                SiteConnectivity siteConnectivity = new SiteConnectivity();
                bool isAvailable = await siteConnectivity.siteConnectionAvailableAsync(baseUrl());

                // When the site is unreachable, nothing is posted and the form gets no callback at
                // all.
                if (isAvailable == true)
                {
                    contactLms();
                }
            }
            catch (Exception error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
        }

        /// <summary>
        /// Both builders are async void, so this method returns at their first await. Its catch
        /// sees only exceptions thrown before that point; later failures are caught inside the
        /// builders.
        /// </summary>
        private void contactLms()
        {
            string procedureName = "sendToLms";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                if (InternalConfig.wingbsettings_testValues == true)
                {
                    test_prepareToPostJson();
                }
                else
                {
                    live_prepareToPostJson();
                }
            }
            catch (Exception error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
        }

        /// <summary>
        /// Steps run in a fixed order. The optional forced error comes first, so it is already with
        /// errorTrappper when lastFoundErrors reads it. Next the body is built, then posted and
        /// processed, and last the optional file dump runs.
        /// </summary>
        private async void live_prepareToPostJson()
        {
            string procedureName = "live_prepareToPostJson";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                if (InternalConfig.wingbsettings_createError == true)
                {
                    createError();
                }
                string json = "";

                GB_Json gb_Json = new GB_Json();

                // The value goes in without quotes and holds a closing brace and bracket, so the
                // body that is sent is not well-formed JSON.
                if (InternalConfig.wingbsettings_createJsonError == true)
                {
                    gb_Json.add_name_valuePair_noQuotesOnValue("placeholder", "CREATE ERROR PLACEHOLDER}]");
                }

                WMI wMI = new WMI();
                string motherBoardID = wMI.getMotherBoardID();
                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), "motherboard", motherBoardID);

                Serial serial = new Serial();
                string fsoSerial = serial.fsoFirstFixedSerialNumber(internalConfig.get_icDebugMode());
                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), "fsoSerial", fsoSerial);

                // Carries the error recorded live in this run alongside the copy postJson stored
                // in the registry on an earlier run.
                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), "lastErrorFound", lastFoundErrors());

                // The second builder collects the two remembered registry notes. Its wrapped text
                // is added below with noQuotesOnValue, so it sits in the body as a nested value
                // instead of a quoted string.
                GB_Json gb_Json_2 = new GB_Json();
                gb_Json_2.add_name_valuePair(internalConfig.get_icDebugMode(), "rememberedJsonErr", rememberedJsonErr());
                gb_Json_2.add_name_valuePair(internalConfig.get_icDebugMode(), "rememberedErrorTrapper", rememberGenErr());
                gb_Json_2.surroundAsObject(internalConfig.get_icDebugMode());

                gb_Json.add_name_valuePair_noQuotesOnValue("extraInfo", gb_Json_2.stringStore.Trim());
                gb_Json.surroundAsObject(internalConfig.get_icDebugMode());

                // The request body is the outer builder's text, trimmed, once both builders are
                // wrapped.
                json = gb_Json.stringStore.Trim();

                // baseUrl carries no trailing slash, so the path is appended with its leading
                // slash.
                string url = baseUrl() + "/wingbsettings/";
                // postJson runs on a pool thread, so the window stays responsive during the post
                // and any error posts; processResponse runs back on the window's thread. postJson
                // returns an empty string on failure, and processResponse still runs on that
                // empty response.
                string postResponse = await Task.Run(() => postJson(url, json));
                processResponse(postResponse);

                // The debug dump appends to a file under c:\temp named after the app name. It
                // writes a fixed sample body, the URL between $ markers, and then the posted body
                // twice. If the folder is missing, AppendAllText throws. That exception reaches
                // the catch only after the post and processResponse have already run.
                if (InternalConfig.wingbsettings_valuesToFiles == true)
                {
                    string fileNameWithPath = @"c:\temp\" + InternalConfig.wingbsettings_djangoAppName + "_postedJson.txt";

                    string json_test = "{\"guid\":\"bbbbb\"}";
                    File.AppendAllText(fileNameWithPath, "JSON_TestThatSucceeds:" + Environment.NewLine + Environment.NewLine);
                    File.AppendAllText(fileNameWithPath, json_test + Environment.NewLine + Environment.NewLine);

                    File.AppendAllText(fileNameWithPath, "posttUrl: $" + url + "$" + Environment.NewLine + Environment.NewLine);

                    File.AppendAllText(fileNameWithPath, json + Environment.NewLine + Environment.NewLine);

                    File.AppendAllText(fileNameWithPath, "JSON:" + Environment.NewLine + Environment.NewLine);
                    File.AppendAllText(fileNameWithPath, json + Environment.NewLine + Environment.NewLine);
                }
            }
            catch (Exception error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
        }

        /// <summary>
        /// Same steps as the live builder. The one difference is that the motherboard field holds
        /// the fixed text motherBoardID rather than the value WMI returns.
        /// </summary>
        private async void test_prepareToPostJson()
        {
            string procedureName = "test_prepareToPostJson";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                if (InternalConfig.wingbsettings_createError == true)
                {
                    createError();
                }
                string json = "";

                GB_Json gb_Json = new GB_Json();

                if (InternalConfig.wingbsettings_createJsonError == true)
                {
                    gb_Json.add_name_valuePair_noQuotesOnValue("placeholder", "CREATE ERROR PLACEHOLDER}]");
                }

                WMI wMI = new WMI();
                wMI.getMotherBoardID();
                string motherBoardID = "motherBoardID";
                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), "motherboard", motherBoardID);

                Serial serial = new Serial();
                string fsoSerial = serial.fsoFirstFixedSerialNumber(internalConfig.get_icDebugMode());
                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), "fsoSerial", fsoSerial);

                gb_Json.add_name_valuePair(internalConfig.get_icDebugMode(), "lastErrorFound", lastFoundErrors());

                GB_Json gb_Json_2 = new GB_Json();
                gb_Json_2.add_name_valuePair(internalConfig.get_icDebugMode(), "rememberedJsonErr", rememberedJsonErr());
                gb_Json_2.add_name_valuePair(internalConfig.get_icDebugMode(), "rememberedErrorTrapper", rememberGenErr());
                gb_Json_2.surroundAsObject(internalConfig.get_icDebugMode());

                gb_Json.add_name_valuePair_noQuotesOnValue("extraInfo", gb_Json_2.stringStore.Trim());
                gb_Json.surroundAsObject(internalConfig.get_icDebugMode());

                json = gb_Json.stringStore.Trim();

                string url = baseUrl() + "/wingbsettings/";
                string postResponse = await Task.Run(() => postJson(url, json));
                processResponse(postResponse);

                if (InternalConfig.wingbsettings_valuesToFiles == true)
                {
                    string fileNameWithPath = @"c:\temp\" + InternalConfig.wingbsettings_djangoAppName + "_postedJson.txt";

                    string json_test = "{\"guid\":\"bbbbb\"}";
                    File.AppendAllText(fileNameWithPath, "JSON_TestThatSucceeds:" + Environment.NewLine + Environment.NewLine);
                    File.AppendAllText(fileNameWithPath, json_test + Environment.NewLine + Environment.NewLine);

                    File.AppendAllText(fileNameWithPath, "posttUrl: $" + url + "$" + Environment.NewLine + Environment.NewLine);

                    File.AppendAllText(fileNameWithPath, json + Environment.NewLine + Environment.NewLine);

                    File.AppendAllText(fileNameWithPath, "JSON:" + Environment.NewLine + Environment.NewLine);
                    File.AppendAllText(fileNameWithPath, json + Environment.NewLine + Environment.NewLine);
                }
            }
            catch (Exception error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
        }

        /// <summary>
        /// Dividing 10 by 0 as integers raises DivideByZeroException. That type derives from
        /// ArithmeticException, so the catch takes it and hands it to errorTrappper. Nothing
        /// escapes to the caller.
        /// </summary>
        private void createError()
        {
            string procedureName = "live_prepareToPostJson";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            int n = 10;
            int d = 0;

            try
            {
                // d is a variable and not a constant, so the compiler accepts this line and the
                // division fails only when it runs.
                int result = n / d;
            }
            catch (ArithmeticException error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
        }


        /// <summary>
        /// Builds "Live - X - Stored - Y". For example, live None and stored Timeout give "Live -
        /// None - Stored - Timeout". Only when both parts are exactly None does the result collapse
        /// to None. An empty stored value gives "Live - None - Stored - ", which is not collapsed.
        /// </summary>
        private string lastFoundErrors()
        {
            string returnValue = "None";
            string procedureName = "lastFoundErrors";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                GB_Registry gb_Registry = new GB_Registry();
                // postJson writes this value: None after a 201 reply, otherwise a status or
                // exception note.
                string storedLastErrorFound = gb_Registry.getString(internalConfig.get_icDebugMode(), InternalConfig.wingbsettings_HkeyType, InternalConfig.wingbsettings_regSubkey, "lastErrorFound").Trim();

                string combinedErrors = "Live - " + lastErrorFound() + " - Stored - " + storedLastErrorFound;
                if (combinedErrors.Equals("Live - None - Stored - None"))
                {
                    combinedErrors = "None";
                }
                returnValue = combinedErrors;
            }
            catch (Exception error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
            return returnValue;
        }


        /// <summary>
        /// Maps an empty trapper text to None, so the equality test in lastFoundErrors can match.
        /// This method has no catch, so an exception here ends up in lastFoundErrors' catch.
        /// </summary>
        private string lastErrorFound()
        {
            string returnValue = "None";
            string errorLastFoundInTrapper = errorTrappper.getLastError().Trim();
            if (!errorLastFoundInTrapper.Equals(""))
            {
                returnValue = errorLastFoundInTrapper;
            }
            return returnValue;
        }


        /// <summary>
        /// Flattens the stored text so it fits in a single field. For example, a "b" then CR LF
        /// then two spaces and c becomes "a _QT_b_QT_ c": quotes become _QT_, CR and LF each become
        /// a space, and the run of four spaces collapses to one. The default None passes through
        /// unchanged.
        /// </summary>
        private string rememberGenErr()
        {
            string returnValue = "None";
            string procedureName = "rememberGenErr";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                GB_Registry gb_Registry = new GB_Registry();
                returnValue = gb_Registry.getString(internalConfig.get_icDebugMode(), InternalConfig.wingbsettings_HkeyType, InternalConfig.wingbsettings_regSubkey, "rememberGenErr").Trim();
                if (returnValue.Trim().Equals(""))
                {
                    returnValue = "None";
                }

                // After this step the text carries no double quotes into the request body.
                returnValue = returnValue.Replace("\"", "_QT_");
                returnValue = returnValue.Replace("\n", " ");
                returnValue = returnValue.Replace("\r", " ");
                returnValue = Regex.Replace(returnValue, @"\s+", " ");

            }
            catch (Exception error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
            return returnValue;
        }


        /// <summary>
        /// Empty stored text becomes None. Unlike rememberGenErr, no quotes or line breaks are
        /// replaced here. The values postJson writes to this key are a fixed prefix plus a status
        /// code name.
        /// </summary>
        private string rememberedJsonErr()
        {
            string returnValue = "None";
            string procedureName = "rememberedJsonErr";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                GB_Registry gb_Registry = new GB_Registry();
                returnValue = gb_Registry.getString(internalConfig.get_icDebugMode(), InternalConfig.wingbsettings_HkeyType, InternalConfig.wingbsettings_regSubkey, "rememberedJsonErr").Trim();
                if (returnValue.Trim().Equals(""))
                {
                    returnValue = "None";
                }
            }
            catch (Exception error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
            return returnValue;
        }


        /// <summary>
        /// Runs on a pool thread through Task.Run and returns the reply text whatever the status.
        /// Only 201 Created counts as success; it resets lastErrorFound to None. Any other status,
        /// for example 400, is reported to the error endpoint. It also stores "Not
        /// created-&gt;result.StatusCode - BadRequest" in both lastErrorFound and
        /// rememberedJsonErr. A thrown exception leaves the result as an empty string. A 201 reply
        /// does not clear rememberedJsonErr.
        /// </summary>
        private string postJson(string url, string json)
        {
            string returnValue = "";

            string procedureName = "postJson";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            // Created outside the try so the catch block can also write to the registry.
            GB_Registry gb_Registry = new GB_Registry();
            try
            {


                // A new client is made for each call and is disposed together with the content
                // when the using block ends.
                using (HttpClient httpClient = new HttpClient())
                using (StringContent stringContent = new StringContent(json, Encoding.UTF8, "application/json"))
                {
                    // .Result blocks the calling thread, a pool thread, until the response arrives.
                    HttpResponseMessage result = httpClient.PostAsync(url, stringContent).Result;

                    // The body is read before the status is checked, so a failing reply's text can
                    // go into the error report and the registry notes.
                    string returnValueStr = result.Content.ReadAsStringAsync().Result;

                    if (InternalConfig.wingbsettings_valuesToFiles == true)
                    {
                        string fileNameWithPath_succes = @"c:\temp\" + InternalConfig.wingbsettings_djangoAppName + "_returnValue.txt";
                        File.AppendAllText(fileNameWithPath_succes, "returnValue:" + Environment.NewLine + returnValueStr + Environment.NewLine + Environment.NewLine);
                    }

                    returnValue = returnValueStr;

                    // Holds the text true or false, and is used only in the optional message box.
                    string httpStatusCode_Created = "";
                    if (result.StatusCode == HttpStatusCode.Created)
                    {
                        httpStatusCode_Created = "true";
                        gb_Registry.saveString(internalConfig.get_icDebugMode(), InternalConfig.wingbsettings_HkeyType, InternalConfig.wingbsettings_regSubkey, "lastErrorFound", "None");
                    }
                    else
                    {
                        // Runs before the registry writes. prepareToPostError waits for its own
                        // POST to finish, so a slow error endpoint delays both the registry update
                        // and the return.
                        prepareToPostError("postJson->: httpStatusCode_Created equals false - result.StatusCode: " + result.StatusCode.ToString() + " - returnValue: " + returnValueStr, json);
                        httpStatusCode_Created = "false";
                        gb_Registry.saveString(internalConfig.get_icDebugMode(), InternalConfig.wingbsettings_HkeyType, InternalConfig.wingbsettings_regSubkey, "lastErrorFound", "Not created->result.StatusCode - " + result.StatusCode.ToString());
                        gb_Registry.saveString(internalConfig.get_icDebugMode(), InternalConfig.wingbsettings_HkeyType, InternalConfig.wingbsettings_regSubkey, "rememberedJsonErr", "Not created->result.StatusCode - " + result.StatusCode.ToString());
                    }
                    if (InternalConfig.wingbsettings_displayPostStatus == true)
                    {
                        MessageBox.Show("LmsCeaseProtectionMsg->postJson->HttpStatusCode.Created:" + Environment.NewLine + httpStatusCode_Created + Environment.NewLine + Environment.NewLine + "result.StatusCode:" + Environment.NewLine + result.StatusCode.ToString() + Environment.NewLine + Environment.NewLine + "returnValue:" + returnValueStr);
                    }
                }
            }
            catch (Exception error)
            {
                // Failures from .Result arrive wrapped in an AggregateException, so the stored
                // message is the aggregate's message, not the inner one.
                gb_Registry.saveString(internalConfig.get_icDebugMode(), InternalConfig.wingbsettings_HkeyType, InternalConfig.wingbsettings_regSubkey, "lastErrorFound", "catch->Message - " + error.Message + " HResult - " + error.HResult.ToString());
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");

                // When displayJsonErr is on, only the HResult is shown, and the failure is not
                // sent to the error endpoint.
                if (InternalConfig.wingbsettings_displayJsonErr == true)
                {
                    MessageBox.Show("LmsCeaseProtectionMsg->postJson->displayJsonErr:" + error.HResult.ToString());
                }
                else
                {
                    prepareToPostError("postJson->errorTrappper: " + error.Message, json);
                }
            }

            return returnValue;
        }


        /// <summary>
        /// Sends the report text "Windows - ErrorType: &lt;errType&gt; - jsonQuotesReplaced:
        /// &lt;json&gt;" as the errors form field, together with the app name and one fixed field.
        /// For example, errType x with body {"a":1} gives "Windows - ErrorType: x -
        /// jsonQuotesReplaced: {_QT_a_QT_:1}". Whatever postPhp returns is discarded, and this
        /// method always returns an empty string.
        /// </summary>
        public string prepareToPostError(string errType, string json)
        {
            string returnValue = "";
            string procedureName = "prepareToPostError";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                // Quotes in the failed JSON are swapped for _QT_ to match rememberGenErr. The text
                // is URL-encoded, so any '&', '=', '+' or '%' in it stays inside the errors field.
                string jsonQuotesReplaced = json.Replace(@"""", "_QT_");
                string compErrTypePlusQts = "Windows - ErrorType: " + errType + " - jsonQuotesReplaced: " + jsonQuotesReplaced;

                // The full report is shown when debug mode or displayServerResponse is on.
                if (internalConfig.get_icDebugMode() == true || InternalConfig.wingbsettings_displayServerResponse == true)
                {
                    MessageBox.Show("prepareToPostError: " + compErrTypePlusQts);
                }

                // Only the errors value is URL-encoded. djangoAppName is inserted as it is, so it
                // must hold only characters that are safe in form data.
                postPhp("https://www.errors-portal.example/php/lms/errors/all/2/errors.php", "errors=" + WebUtility.UrlEncode(compErrTypePlusQts) + "&djangoApp=" + InternalConfig.wingbsettings_djangoAppName + "&ghjfidhs=SECRET_PLACEHOLDER");
            }
            catch (Exception error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
            return returnValue;
        }


        /// <summary>
        /// Makes a synchronous form POST. The data is turned into ASCII bytes, where any non-ASCII
        /// character becomes '?', and ContentLength is set from the byte count before the body is
        /// written. GetResponse throws WebException for error status codes, so a 4xx or 5xx reply,
        /// like any other failure, gives an empty string.
        /// </summary>
        public string postPhp(string url, string data)
        {
            string returnValue = "";
            string procedureName = "postPhp";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                string s = null;

                byte[] bdata = Encoding.ASCII.GetBytes(data);

                HttpWebRequest obj = (HttpWebRequest)WebRequest.Create(url);

                obj.Method = "POST";
                obj.ContentType = "application/x-www-form-urlencoded";
                obj.ContentLength = bdata.Length;
                using (Stream stream = obj.GetRequestStream())
                {
                    stream.Write(bdata, 0, bdata.Length);
                }

                using (HttpWebResponse response = (HttpWebResponse)obj.GetResponse())
                using (Stream tempStream = response.GetResponseStream())
                using (StreamReader sr = new StreamReader(tempStream))
                {
                    s = sr.ReadToEnd();
                }

                // On success the reply is trimmed and one newline is added, so "  ok \r\n" becomes
                // "ok\n".
                returnValue = s.Trim() + "\n";
            }
            catch (Exception error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
            return returnValue;
        }


        /// <summary>
        /// Runs on the window's thread after the await, so it can call the form directly. Any
        /// status other than exactly N/A goes to displayCeaseDate, including an empty status. An
        /// empty response from a failed post splits into a single empty piece, sets no field, and
        /// unless parsing throws calls displayCeaseDate with empty values and false.
        /// </summary>
        private void processResponse(string response)
        {
            string procedureName = "processResponse";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {
                if (InternalConfig.wingbsettings_displayServerResponse == true)
                {
                    MessageBox.Show("LmsCeaseProtectionMsg->processResponse->response->pre: $" + response + "$");
                }

                List<NameValuePairs> nameValuePairsFromJson = getNameValuePairsFromJson(response.Trim());
                string protectionStatus = "";
                string protectionCeaseDate = "";
                string daysLeftStr = "";
                bool additionalFlagged = false;

                foreach (NameValuePairs nameValuePair in nameValuePairsFromJson)
                {
                    if (InternalConfig.wingbsettings_displayResponseItems == true)
                    {
                        MessageBox.Show("nameValuePairsFromJson->name: $" + nameValuePair.name + "$ - value: $" + nameValuePair.value + "$");
                    }

                    // Names are matched exactly and with case. When a name appears twice, the
                    // later value overwrites the earlier one.
                    if (nameValuePair.name.Equals("protectionStatus"))
                    {
                        protectionStatus = nameValuePair.value.Trim();
                    }
                    if (nameValuePair.name.Equals("protectionCeaseDate"))
                    {
                        protectionCeaseDate = nameValuePair.value.Trim();
                    }
                    if (nameValuePair.name.Equals("daysLeftStr"))
                    {
                        daysLeftStr = nameValuePair.value.Trim();
                        // The threshold is 15 days. daysLeftStr 14 sets the flag and 15 does not.
                        // If the name repeats, the last value decides.
                        additionalFlagged = expiryApproaching(daysLeftStr, 15);
                    }
                }
                if (!protectionStatus.Equals("N/A"))
                {
                    form1.displayCeaseDate(protectionStatus, protectionCeaseDate, additionalFlagged);
                }
                else
                {
                    form1.protectionStatusNotFound();
                }
            }
            catch (Exception error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
        }


        /// <summary>
        /// Returns true only when input parses as an integer strictly below daysBeforeFlag. "-3"
        /// gives true, while "15", "N/A" and the empty string give false. int.TryParse does not
        /// throw on bad text, so these cases never reach the catch.
        /// </summary>
        private bool expiryApproaching(string input, int daysBeforeFlag)
        {
            string procedureName = "expiryApproaching";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            bool additionalFlagged = false;
            try
            {
                int i;
                if (int.TryParse(input, out i))
                {
                    if (i < daysBeforeFlag)
                    {
                        return true;
                    }
                }
            }
            catch (Exception error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
            return additionalFlagged;
        }


        /// <summary>
        /// Parses a flat object by hand: strip the braces, split on commas, split each piece at its
        /// first colon, then strip quotes from both halves. For example,
        /// {"protectionStatus":"Active","daysLeftStr":"10"} gives (protectionStatus, Active) and
        /// (daysLeftStr, 10). A comma inside a value starts a new piece, and nested objects are not
        /// taken apart.
        /// </summary>
        private List<NameValuePairs> getNameValuePairsFromJson(string serverJsonString)
        {
            List<NameValuePairs> returnValue = new List<NameValuePairs>();
            string procedureName = "getNameValuePairsFromJson";
            string subProcedureName = "getNameValuePairsFromJson_2";
            string errorLine = "0";
            try
            {
                GB_Json gb_Json = new GB_Json();

                // Each errorLine value records the last step reached. It is passed to
                // errorTrappper if an exception interrupts the loop.
                errorLine = "1";
                string json = gb_Json.removeCurlyBraces(internalConfig.get_icDebugMode(), serverJsonString);

                errorLine = "2";
                string[] nameValuePairStrs = json.Split(',');

                errorLine = "3";
                int i = -1;

                errorLine = "4";
                foreach (string nameValuePair in nameValuePairStrs)
                {
                    errorLine = "5";
                    i = i + 1;

                    errorLine = "6";
                    // Only the first ':' divides name from value, so a value may hold one, as
                    // "t":"10:30" gives t and 10:30.
                    string[] nameValuePairArray = nameValuePair.Split(new[] { ':' }, 2);

                    errorLine = "7";
                    // j is 0 for the name half and 1 for the value half. The split gives at most
                    // two halves, so the reset below only follows a value.
                    int j = 0;

                    errorLine = "8";
                    NameValuePairs nameValuePairItem = new NameValuePairs();

                    errorLine = "9";
                    foreach (string nameValuePairArrayItem in nameValuePairArray)
                    {
                        errorLine = "10";
                        string nameValuePairArrayItemNoQuotes = gb_Json.removeQuotes(internalConfig.get_icDebugMode(), nameValuePairArrayItem);

                        errorLine = "11";
                        if (j.Equals(0))
                        {
                            errorLine = "12";
                            nameValuePairItem.name = nameValuePairArrayItemNoQuotes;
                        }
                        else
                        {
                            errorLine = "13";
                            nameValuePairItem.value = nameValuePairArrayItemNoQuotes;
                        }
                        errorLine = "14";
                        j = j + 1;

                        errorLine = "15";
                        if (j > 1)
                        {
                            errorLine = "16";
                            j = 0;
                        }
                        errorLine = "17";
                    }
                    // Every piece is added, even an empty one or one without a colon. Such a pair
                    // keeps a null value.
                    returnValue.Add(nameValuePairItem);
                    errorLine = "19";
                }
                errorLine = "20";
            }
            catch (Exception error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
            return returnValue;
        }


        /// <summary>
        /// Holds one parsed pair. Both properties stay null until they are set.
        /// </summary>
        public class NameValuePairs
        {
            public string name { get; set; }
            public string value { get; set; }
        }


        /// <summary>
        /// Returns the fixed production base address, or testUrlAddress when InternalConfig.testURL
        /// is set. Callers append a path that begins with a slash.
        /// </summary>
        private string baseUrl()
        {
            string returnValue = "None";

            string procedureName = "baseUrl";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                returnValue = "https://www.lms-portal.example";
                if (InternalConfig.testURL == true)
                {
                    returnValue = InternalConfig.testUrlAddress;
                }
            }
            catch (Exception error)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, error.Message, error.HResult.ToString(), "none");
            }
            return returnValue;
        }
    }
}
