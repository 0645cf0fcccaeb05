/*
 * Runs a login dialog that first polls for a reachable login server, then posts the user's
 * credentials and stores what the server returns in a local configuration database. At
 * construction it reads the area, language code, proxy settings and CV_Type from that database,
 * loads localized texts, and picks a login URL by area and by whether SSL is in use. Once the form
 * loads, a one-second timer starts a background probe of that URL. A successful probe shows the
 * login panel; repeated failures switch between HTTPS and HTTP. A successful login writes each
 * returned key into the Config table and exits the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using GaltaTra.CS;
using System.Web;
using GaltaTra.Ctrls;
using GaltaTra.Forms;
using System.Data.OleDb;

namespace GaltaTra
{
    public partial class FrmCertification : PopupNoneTitleForm
    {
        #region strings
        /// <summary>
        /// First line of the drive file, used as the prefix of the multi-language database path;
        /// stays empty when that file does not exist.
        /// </summary>
        private string _strDriveBin = string.Empty;

        private string _strDriveBinPath = @"c:\gvci\bin\drive.bin";
        /// <summary>
        /// Starts with a colon because Initialize prepends the drive read from the drive file, so
        /// the final path is drive plus this text.
        /// </summary>
        private string _strMultiLanguagePath = @":\gvciData\data\system\gdsmultilanguage.mdb";
        private string _strUserconfPath = @"c:\gvci\system\userconf.mdb";
        /// <summary>
        /// Password for both databases, filled in the constructor from an embedded resource before
        /// any database is opened.
        /// </summary>
        private string _strMDBPWD = string.Empty;

        /// <summary>
        /// Set by SetLoginURL from the area and the SSL flag; stays empty for an unknown area,
        /// which makes every probe report a failed connection.
        /// </summary>
        private string _strLoginURL = string.Empty;

        private string _strArea = string.Empty;
        private string _strCVType = string.Empty;
        private string _strLangcode = string.Empty;
        private string _strLogError = string.Empty;
        private string _strLoginNoAuth = string.Empty;
        private string _strDeleteUserInfo = string.Empty;
        private string _strMSG_ServerError = string.Empty;
        #endregion

        #region Info and flag
        /// <summary>
        /// Message ID to localized text, filled once by LoadMultiLanguage; when an ID appears more
        /// than once, the first row read is kept.
        /// </summary>
        private Dictionary<string, string> _dictMultiLanguage = new Dictionary<string, string>();

        private bool _bDoingLogin = false;

        /// <summary>
        /// PROXY_* rows from the Config table, keyed by ID; a NULL value is stored as an empty
        /// string.
        /// </summary>
        private Dictionary<string, string> _dictProxyInfo = new Dictionary<string, string>();

        /// <summary>
        /// Written by the background worker and read by its completion handler on the UI thread; it
        /// starts as a failure so the checking panel stays up until a probe succeeds.
        /// </summary>
        private string _strConnectionStatus = "ConnectionFail";

        private bool _bLoginSuccess = false;

        /// <summary>
        /// Starts with HTTPS; the completion handler flips it after repeated probe failures and
        /// rebuilds the URL.
        /// </summary>
        private bool _bUseSSL = true;
        /// <summary>
        /// Failure count for the current protocol. Successes leave it unchanged, and it is reset
        /// only when the protocol is switched.
        /// </summary>
        private int _nSSLFailCnt = 0;
        #endregion

        #region Initialize
        public FrmCertification()
        {
            // Static setting, so it turns off WinForms' check for control access from non-UI
            // threads for the whole process, not just this form.
            Control.CheckForIllegalCrossThreadCalls = false;

            // Must come before Initialize, which opens both databases with this password.
            _strMDBPWD = Encoding.UTF8.GetString(Properties.Resources.MagicPocket);

            // Runs before InitializeComponent because it only fills fields. SetMultiLanguage must
            // come after it, since it writes into controls that exist only once the designer code
            // has run.
            Initialize();

            InitializeComponent();
            SetMultiLanguage();
        }

        private void Initialize()
        {
            // When the file is missing, the prefix stays empty and the multi-language path starts
            // with the bare colon.
            if (File.Exists(_strDriveBinPath))
            {
                using (StreamReader sr = new StreamReader(_strDriveBinPath, Encoding.Default))
                {
                    _strDriveBin = sr.ReadLine();
                }
            }

            _strMultiLanguagePath = _strDriveBin + _strMultiLanguagePath;

            // Order matters: LoadMultiLanguage needs _strLangcode, and SetLoginURL needs _strArea,
            // both read by LoadUserConf.
            LoadUserConf();
            LoadMultiLanguage();

            SetLoginURL();
        }

        /// <summary>
        /// Maps the three areas of each group to one host. The SSL variant adds an explicit port,
        /// and any other area leaves the URL unchanged. On the first call an unknown area therefore
        /// leaves the URL empty.
        /// </summary>
        private void SetLoginURL()
        {
            if (_bUseSSL)
            {
                switch (_strArea)
                {
                    case "HME":
                    case "HMU":
                    case "HCHN":
                        _strLoginURL = "https://portal-a.example:444/gdsif/login.action";
                        break;
                    case "KME":
                    case "KMU":
                    case "KCHN":
                        _strLoginURL = "https://portal-b.example:443/gdsif/login.action";
                        break;
                    default:
                        // Error
                        break;
                }
            }
            else
            {
                switch (_strArea)
                {
                    case "HME":
                    case "HMU":
                    case "HCHN":
                        _strLoginURL = "http://portal-a.example/gdsif/login.action";
                        break;
                    case "KME":
                    case "KMU":
                    case "KCHN":
                        _strLoginURL = "http://portal-b.example/gdsif/login.action";
                        break;
                    default:
                        // Error
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder texts. Any key missing from the loaded table shows
        /// the fallback text from GetMessage instead of throwing.
        /// </summary>
        private void SetMultiLanguage()
        {
            lblCheckInternet.Text = GetMessage("CERTIFITAION_MSG_0001");
            lblInternetFail.Text = GetMessage("CERTIFITAION_MSG_0004");
            lblID.Text = GetMessage("CERTIFITAION_MSG_0007");
            lblPwd.Text = GetMessage("CERTIFITAION_MSG_0008");
            iBtnCancel.Text = GetMessage("CERTIFITAION_MSG_0003");
            iBtnLogin.Text = GetMessage("CERTIFITAION_MSG_0005");

            // Literal "\n" sequences in this text are turned into real line breaks by DoLogin when
            // it is shown.
            _strLogError = GetMessage("CERTIFITAION_MSG_0006");
            _strLoginNoAuth = GetMessage("CERTIFITAION_MSG_0012");
            _strDeleteUserInfo = GetMessage("CERTIFITAION_MSG_0009");
            _strMSG_ServerError = GetMessage("CERTIFITAION_MSG_0013");
        }

        /// <summary>
        /// Dictionary lookup with a fixed fallback, so a missing translation never throws.
        /// </summary>
        private string GetMessage(string pStrKey)
        {
            string strMsg = "Message Not Found";
            if (_dictMultiLanguage.ContainsKey(pStrKey))
                strMsg = _dictMultiLanguage[pStrKey];

            return strMsg;
        }

        /// <summary>
        /// Reads four settings from one open connection, closing each reader before the next query.
        /// Area and Langcode keep their empty defaults when no row matches, and only the first row
        /// of each single-value query is used.
        /// </summary>
        private void LoadUserConf()
        {
            MDB db = new MDB(_strUserconfPath, _strMDBPWD);

            db.Open();

            string strSql;

            strSql = " SELECT VAL FROM Config WHERE ID = 'Area' ";
            OleDbDataReader oReader = db.ExecuteReader(strSql);
            if (oReader.Read())
            {
                _strArea = oReader.GetString(0);
            }
            oReader.Close();

            strSql = "SELECT VAL FROM Config WHERE ID = 'Langcode' ";
            oReader = db.ExecuteReader(strSql);
            if (oReader.Read())
            {
                _strLangcode = oReader.GetString(0);
            }
            oReader.Close();

            strSql = "SELECT [ID], VAL FROM config WHERE ID LIKE 'PROXY_%' ";
            oReader = db.ExecuteReader(strSql);
            while (oReader.Read())
            {
                // Duplicate IDs are skipped, so the first row read wins.
                if (!this._dictProxyInfo.ContainsKey(oReader.GetString(0)))
                {
                    if (oReader.IsDBNull(1))
                        this._dictProxyInfo.Add(oReader.GetString(0), string.Empty);
                    else
                        this._dictProxyInfo.Add(oReader.GetString(0), oReader.GetString(1));
                }
            }
            oReader.Close();

            strSql = " SELECT VAL FROM Config WHERE ID = 'CV_Type' ";
            oReader = db.ExecuteReader(strSql);
            if (oReader.Read())
            {
                // A NULL CV_Type leaves the field empty, which UpdateConf later matches as
                // empty-or-NULL.
                if (!oReader.IsDBNull(0))
                    _strCVType = oReader.GetString(0);
            }
            oReader.Close();

            db.Close();
        }

        /// <summary>
        /// Loads this module's messages in the language selected by the language code, falling back
        /// to the ENG column row by row when the localized cell is NULL.
        /// </summary>
        private void LoadMultiLanguage()
        {
            MDB db = new MDB(_strMultiLanguagePath, _strMDBPWD);

            // The language code becomes a bracketed column name. Doubling any closing bracket
            // keeps the code inside the brackets; for example, a code "A]B" yields the column
            // [A]]B].
            string strSql = "SELECT Message_ID, [" + _strLangcode.Replace("]", "]]") + "], ENG FROM CALVOBEX_MSG WHERE Module_Name = 'Certification' ";

            db.Open();
            OleDbDataReader oReader = db.ExecuteReader(strSql);
            while (oReader.Read())
            {
                if (!this._dictMultiLanguage.ContainsKey(oReader.GetString(0)))
                {
                    if (!oReader.IsDBNull(1))
                        this._dictMultiLanguage.Add(oReader.GetString(0), oReader.GetString(1));
                    else
                        this._dictMultiLanguage.Add(oReader.GetString(0), oReader.GetString(2));
                }
            }
            oReader.Close();

            db.Close();
        }
        #endregion

        #region Control Event
        #region Button Event
        private void iBtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Puts the checking panel over the overlapping login and failure panels, then polls once a
        /// second; each tick starts a probe only if the previous one has finished.
        /// </summary>
        private void FrmCertification_Load(object sender, EventArgs e)
        {
            this.pnlCheckInternet.BringToFront();

            this.timer.Interval = 1000;
            this.timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Check Network
            if (!this._bgwInternetCheck.IsBusy)
            {
                this._bgwInternetCheck.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Also reached by pressing Enter, since the designer makes this button the form's accept
        /// button. It does nothing when the login panel is not visible or either box is empty.
        /// </summary>
        private void iBtnLogin_Click(object sender, EventArgs e)
        {
            if (this.pnlLogin.Visible == false)
                return;

            if (this.tbxUserID.Text != string.Empty && this.tbxUserPass.Text != string.Empty)
            {
                // Stops the polling so no probe starts while the login request is in progress.
                this.timer.Stop();

                Dictionary<string, string> dictUserInfo = new Dictionary<string, string>();
                dictUserInfo.Add("userid", tbxUserID.Text);
                dictUserInfo.Add("passwd", tbxUserPass.Text);
                DoLogin(dictUserInfo);
            }
        }
        #endregion

        /// <summary>
        /// Any failure to get or parse a reply yields an empty dictionary, which counts as FAIL.
        /// Only a reply that setLoginInfo accepts leads to the success message and the exit of the
        /// whole application.
        /// </summary>
        private void DoLogin(Dictionary<string, string> dictUserInfo)
        {
            Dictionary<string, string> dictWebResponse = getGSWTIWebResponse(_strLoginURL, dictUserInfo);

            string strResult = "FAIL";

            if (dictWebResponse.Count > 0)
            {
                strResult = setLoginInfo(dictWebResponse);
            }

            if (strResult == "SUCCESS")
            {
                MessageBox.Show("Certification is successfully completed, please run CALVOBEX." + Environment.NewLine +
                    "If CALVOBEX program is already running, please turn it off and back on after certification.", "CALVOBEX", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Application.Exit();
            }
            else
            {
                MessageBox.Show(this._strLogError.Replace("\\n", Environment.NewLine));
            }
        }
        #endregion

        #region BackgroundWorker Event
        /// <summary>
        /// Runs on a worker thread and only writes the status string; the UI is updated in the
        /// completion handler.
        /// </summary>
        private void _bgwInternetCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!_bDoingLogin)
            {
                _strConnectionStatus = getConnectionState(_strLoginURL);
            }
        }

        /// <summary>
        /// Runs on the UI thread after each probe. With the counter starting at 0, failures 1 to 3
        /// raise it to 3 and the fourth flips the protocol. The counter is then reset to 0 and
        /// immediately raised to 1, so each later flip happens on every third failure.
        /// </summary>
        private void _bgwInternetCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            switch (_strConnectionStatus)
            {
                case "ConnectionSuccess":
                    this.pnlLogin.BringToFront();
                    break;
                case "ConnectionFail":
                    {
                        if (_nSSLFailCnt == 3)
                        {
                            _bUseSSL = !_bUseSSL;
                            SetLoginURL();
                            _nSSLFailCnt = 0;
                        }
                        _nSSLFailCnt++;
                        this.pnlCheckInternet.BringToFront();
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region WebRequest and Response
        /// <summary>
        /// Sends a default request to the URL and treats a thrown exception, or any status other
        /// than 200, as a failure. An empty URL fails without a request, and the proxy is applied
        /// only when the configuration has "Y" for its use flag.
        /// </summary>
        public string getConnectionState(string strUrl)
        {
            if (String.IsNullOrEmpty(strUrl))
                return "ConnectionFail";

            string strResult = "ConnectionSuccess";

            WebProxy proxyObject = null;

            if (this._dictProxyInfo.ContainsKey("PROXY_USE"))
            {
                if (this._dictProxyInfo["PROXY_USE"] == "Y")
                {
                    // The proxy address is built as IP colon port, with local addresses bypassed
                    // and the stored ID and password as credentials.
                    proxyObject = new WebProxy(this._dictProxyInfo["PROXY_IP"] + ":" + this._dictProxyInfo["PROXY_PORT"], true, null, new NetworkCredential(this._dictProxyInfo["PROXY_ID"], this._dictProxyInfo["PROXY_PWD"]));
                }
            }

            HttpWebRequest hReq = CALVOBEXWebRequest.GetRequest(strUrl);
            if (proxyObject != null)
                hReq.Proxy = proxyObject;
            HttpWebResponse hResp = null;

            try
            {
                hResp = (HttpWebResponse)hReq.GetResponse();
                if (hResp.StatusCode != HttpStatusCode.OK)
                    strResult = "ConnectionFail";
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                strResult = "ConnectionFail";
            }
            finally
            {
                if (hResp != null)
                    hResp.Close();
            }

            return strResult;
        }

        /// <summary>
        /// Posts the parameters as a JSON-like body whose values are encrypted with AESManager, and
        /// returns the parsed reply. Any exception while sending, reading or parsing is logged, and
        /// the result stays empty.
        /// </summary>
        public Dictionary<string, string> getGSWTIWebResponse(string pStrUri, Dictionary<string, string> pDictParams)
        {
            WebProxy proxyObject = null;

            AESManager aesTool = new AESManager();

            if (this._dictProxyInfo.ContainsKey("PROXY_USE"))
            {
                if (this._dictProxyInfo["PROXY_USE"] == "Y")
                {
                    NetworkCredential nc = new NetworkCredential(this._dictProxyInfo["PROXY_ID"], this._dictProxyInfo["PROXY_PWD"]);
                    proxyObject = new WebProxy(this._dictProxyInfo["PROXY_IP"] + ":" + this._dictProxyInfo["PROXY_PORT"], true, null, nc);
                }

            }

            Dictionary<string, string> dictResult = new Dictionary<string, string>();

            // Parameter Setting
            string strParam = "{";
            foreach (string strKey in pDictParams.Keys)
            {
                if (strKey == "userid")
                {
                    // The user ID is upper-cased with invariant rules before encryption, so its
                    // case does not matter to the server.
                    strParam += "\"" + strKey + "\":\"" + aesTool.GetEncryptString(pDictParams[strKey].ToUpperInvariant()) + "\",";
                }
                else
                {
                    strParam += "\"" + strKey + "\":\"" + aesTool.GetEncryptString(pDictParams[strKey]) + "\",";
                }
            }
            // Each pair ends with a comma. The appended marker lets the final ",__" become the
            // closing brace; for example, {"userid":"x","passwd":"y",__ becomes
            // {"userid":"x","passwd":"y"}.
            strParam += "__";
            strParam = strParam.Replace(",__", "}");

            byte[] param = Encoding.UTF8.GetBytes(strParam);

            //  Web Request and write Parameter
            HttpWebRequest hReq = CALVOBEXWebRequest.GetRequest(pStrUri);
            hReq.Method = "POST";
            // Assigned even when null. On HttpWebRequest a null proxy means a direct connection,
            // while the probe keeps the default proxy when none is configured.
            hReq.Proxy = proxyObject;
            HttpWebResponse hResp = null;

            // Write Parameter and Get Web Response
            try
            {
                Stream stPost = hReq.GetRequestStream();
                stPost.Write(param, 0, param.Length);
                stPost.Close();

                hResp = (HttpWebResponse)hReq.GetResponse();
                Stream stream = hResp.GetResponseStream();
                StreamReader sReader = new StreamReader(stream);
                string sResponse = sReader.ReadToEnd();
                Debug.WriteLine(sResponse);
                sReader.Close();
                stream.Close();

                dictResult = this.GetJSONtoDict(sResponse);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            finally
            {
                if (hResp != null)
                    hResp.Close();
            }

            return dictResult;
        }

        /// <summary>
        /// Post-processes the parsed reply: URL-decodes the DEALER_DISTRIBUTOR value and logs any
        /// server error text. It then removes ErrorMessage and Success, so those two keys are never
        /// written to the configuration.
        /// </summary>
        private Dictionary<string, string> GetJSONtoDict(string sResponse)
        {
            Debug.WriteLine(sResponse);
            Dictionary<string, string> dictResult = this.GetDict(sResponse);

            if (dictResult.ContainsKey("DEALER_DISTRIBUTOR"))
            {
                dictResult["DEALER_DISTRIBUTOR"] = HttpUtility.UrlDecode(dictResult["DEALER_DISTRIBUTOR"]);
            }

            if (dictResult.ContainsKey("LOGIN_STATE"))
            {
                if (dictResult["LOGIN_STATE"] == "FAIL")
                {
                    if (dictResult.ContainsKey("ErrorMessage"))
                        Debug.WriteLine("Login Fail : " + dictResult["ErrorMessage"]);
                }
            }


            dictResult.Remove("ErrorMessage");
            dictResult.Remove("Success");

            return dictResult;
        }

        /// <summary>
        /// Reads a flat object of string pairs by counting quotes: 1 opens a key, 2 closes it, 3
        /// opens a value, 4 closes it. Tracing {"A":"1","B":"2"}: the colon at count 2 moves "A"
        /// into the key, and the comma at count 4 adds A=1 and resets the count. The closing brace
        /// at count 4 then adds B=2.
        /// </summary>
        private Dictionary<string, string> GetDict(string sResponse)
        {
            Dictionary<string, string> dictResult = new Dictionary<string, string>();

            string strKey = string.Empty;
            string strValue = string.Empty;

            int cntQ = 0;

            for (int i = 0; i < sResponse.Length; i++)
            {
                if (sResponse[i] == '{' && cntQ % 2 == 0)
                {

                }
                else if (sResponse[i] == '"')
                {
                    // An even count means this quote opens a key or value, and it is not kept as
                    // text.
                    if (cntQ % 2 == 0)
                    {
                        cntQ++;
                        continue;
                    }
                    else if (sResponse[i + 1] == ',' || sResponse[i + 1] == ':' || sResponse[i + 1] == '}')
                    {
                        cntQ++;
                        continue;
                    }
                    strValue += sResponse[i];
                }
                else if (sResponse[i] == ':' && cntQ == 2)
                {
                    strKey = strValue;
                    strValue = string.Empty;
                    continue;
                }
                else if (sResponse[i] == ',' && cntQ == 4)
                {
                    // A key already present makes Add throw, which the caller catches, and the
                    // whole reply then comes back empty.
                    dictResult.Add(strKey, strValue);
                    strKey = string.Empty;
                    strValue = string.Empty;
                    cntQ = 0;
                }
                else if (sResponse[i] == '}' && cntQ % 2 == 0)
                {
                    dictResult.Add(strKey, strValue);
                    strKey = string.Empty;
                    strValue = string.Empty;
                    cntQ = 0;
                }
                else
                    strValue += sResponse[i];
            }
            return dictResult;
        }
        #endregion

        /// <summary>
        /// Treats a reply as successful unless LOGIN_STATE is missing or equals "FAIL". It then
        /// writes every other key into the Config table and reports success whatever each update
        /// returns.
        /// </summary>
        private string setLoginInfo(Dictionary<string, string> dictWebResponse)
        {
            string strResult = "FAIL";
            if (!dictWebResponse.ContainsKey("LOGIN_STATE"))
            {
                return strResult;
            }

            if (dictWebResponse["LOGIN_STATE"] == "FAIL")
            {
                return strResult;
            }

            MDB db = new MDB(_strUserconfPath, _strMDBPWD);
            db.Open();

            foreach (string strKey in dictWebResponse.Keys)
            {
                Debug.WriteLine("[" + strKey + ", " + dictWebResponse[strKey] + "]");
                if (strKey == "LOGIN_STATE")
                {
                    continue;
                }

                UpdateConf(db, strKey, dictWebResponse[strKey]);
            }
            db.Close();

            strResult = "SUCCESS";

            return strResult;
        }

        /// <summary>
        /// Doubles single quotes in the key and value before building SQL, so O'Neil becomes
        /// O''Neil. It counts the rows with this ID to choose between an update, an area-limited
        /// update and an insert, and returns the affected row count, or 0 when the count query
        /// returns no row.
        /// </summary>
        private int UpdateConf(MDB pDBConn, string pStrKey, string pStrValue)
        {
            pStrValue = pStrValue.Replace("'", "''");
            pStrKey = pStrKey.Replace("'", "''");

            string strSql = " SELECT COUNT(id) FROM Config WHERE ID = '" + pStrKey + "' ";
            OleDbDataReader oReader = pDBConn.ExecuteReader(strSql);
            if (!oReader.Read())
            {
                oReader.Close();
                return 0;
            }

            if (oReader.GetInt32(0) == 1)
            {
                strSql = "UPDATE Config SET Val='" + pStrValue + "' ";
                strSql += " WHERE ID='" + pStrKey + "' ";
            }
            else if (oReader.GetInt32(0) > 1)
            {
                switch (this._strArea)
                {
                    // Each China area also updates rows stored under its paired area name; neither
                    // of these two branches checks CV_Type.
                    case "HCHN":
                        strSql = "UPDATE Config SET Val='" + pStrValue + "' ";
                        strSql += " WHERE ID='" + pStrKey + "' ";
                        strSql += " AND ( AREA = 'HBHMC' OR AREA = 'HCHN' ) ";
                        break;
                    case "KCHN":
                        strSql = "UPDATE Config SET Val='" + pStrValue + "' ";
                        strSql += " WHERE ID='" + pStrKey + "' ";
                        strSql += " AND ( AREA = 'KDYKMC' OR AREA = 'KCHN' ) ";
                        break;
                    default:
                        strSql = "UPDATE Config SET Val='" + pStrValue + "' ";
                        strSql += " WHERE ID='" + pStrKey + "' ";
                        strSql += " AND AREA = '" + this._strArea.Replace("'", "''") + "' ";
                        if (_strCVType != "")
                            strSql += " AND  CV_Type = '" + _strCVType.Replace("'", "''") + "' ";
                        else
                            strSql += " AND ( CV_Type = '' OR CV_Type is NULL ) ";
                        break;
                }
            }
            else
                strSql = "INSERT INTO config(ID,VAL) VALUES('" + pStrKey + "','" + pStrValue + "')";

            // The count reader is closed before the statement runs on the same connection.
            oReader.Close();
            return pDBConn.ExecuteNonQuery(strSql);
        }
    }
}
