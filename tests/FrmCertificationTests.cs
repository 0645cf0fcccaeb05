/*
 * NUnit tests that drive FrmCertification through its private members by reflection
 * (Installation.Call and Get). Each test runs in a fresh Installation whose Config has Area HME
 * and an empty CV_Type, plus three Certification message rows. The proxy settings point the form
 * either at a PortalStandIn or at a free port where nothing listens, so the connection check
 * succeeds or fails on demand. Login tests type into the text boxes, press the accept button and
 * collect the message box texts, then read Config to see what was written.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NUnit.Framework;

namespace GaltaTra.Tests
{
    [TestFixture]
    public class FrmCertificationTests
    {
        private Installation _installation;

        [SetUp]
        public void SetUp()
        {
            // Made first, because it switches the current folder and creates the databases that
            // the SetConf and Execute calls below write into.
            _installation = new Installation();
            Installation.SetConf("Area", "HME");
            Installation.SetConf("CV_Type", "");
            // Message rows of module Certification. _0003 has no DEU text, and the text of _0006
            // holds a backslash and an n as two characters, which the wrong-password test expects
            // shown as a line break.
            string tSql = "INSERT INTO CALVOBEX_MSG (Module_Name, Message_ID, ENG, DEU) VALUES ('Certification', @p0, @p1, @p2)";
            Installation.Execute(Installation.MultiLanguage, tSql, "CERTIFITAION_MSG_0001", "Checking Internet", "Verbindung wird geprüft");
            Installation.Execute(Installation.MultiLanguage, tSql, "CERTIFITAION_MSG_0003", "Cancel", null);
            Installation.Execute(Installation.MultiLanguage, tSql, "CERTIFITAION_MSG_0006", "Login failed.\\nCheck ID.", "Anmeldung fehlgeschlagen.\\nID prüfen.");
        }

        [TearDown]
        public void TearDown()
        {
            _installation.Dispose();
        }

        private FrmCertification NewForm(string pStrLangcode, int pProxyPort)
        {
            // SetConf inserts without replacing, so a second call in the same test would add
            // second Langcode and proxy rows; the test that needs two forms builds its second form
            // directly.
            Installation.SetConf("Langcode", pStrLangcode);
            Installation.SetProxy(pProxyPort);
            return new FrmCertification();
        }

        [Test]
        public void Start_ShowsTheLangcodeTexts_ElseEnglish_ElseMessageNotFound_InARoundedWindow()
        {
            // DEU has its own text for _0001 and falls back to ENG for _0003, whose DEU is null.
            // No row exists for the message of lblInternetFail.
            using (FrmCertification tForm = NewForm("DEU", Installation.FreePort()))
            {
                Assert.AreEqual("Verbindung wird geprüft", Installation.Get<Label>(tForm, "lblCheckInternet").Text);
                Assert.AreEqual("Cancel", Installation.Get<Control>(tForm, "iBtnCancel").Text);
                Assert.AreEqual("Message Not Found", Installation.Get<Label>(tForm, "lblInternetFail").Text);
                // The borderless window is cut to a rounded rectangle.
                Assert.IsFalse(tForm.Region.IsVisible(0, 0));
                // The corner at (0,0) is cut away, while the middle of the top edge stays inside
                // the region.
                Assert.IsTrue(tForm.Region.IsVisible(tForm.Width / 2, 0));
            }
        }

        [Test]
        public void Cancel_ClosesTheWindow()
        {
            // Not in a using block, because the click is expected to dispose the form itself.
            FrmCertification tForm = NewForm("ENG", Installation.FreePort());
            tForm.Show();
            Installation.Get<Ctrls.RoundImageButtonCtrl>(tForm, "iBtnCancel").PerformClick();
            Assert.IsTrue(tForm.IsDisposed);
        }

        [Test]
        public void ConnectionCheck_SucceedsThroughTheProxy_FailsWithoutAServer()
        {
            using (PortalStandIn tPortal = new PortalStandIn())
            using (FrmCertification tForm = NewForm("ENG", tPortal.Port))
            {
                Assert.AreEqual("ConnectionSuccess", tForm.getConnectionState("http://portal-a.example/gdsif/login.action"));
                Assert.AreEqual("ConnectionFail", tForm.getConnectionState("http://portal-a.example/other.action"));
            }
            // A free port has no listener, so the same login URL fails.
            using (FrmCertification tForm = NewForm("ENG", Installation.FreePort()))
                Assert.AreEqual("ConnectionFail", tForm.getConnectionState("http://portal-a.example/gdsif/login.action"));
        }

        [Test]
        public void ConnectionCheck_SwitchesBetweenHttpsAndHttpAfterRepeatedFailures()
        {
            using (FrmCertification tForm = NewForm("ENG", Installation.FreePort()))
            {
                List<string> tUrls = new List<string>();
                // Nothing listens on the proxy port, so every round fails. The URL recorded after
                // round 3 is still HTTPS on port 444, after rounds 4 and 6 it is HTTP, and after
                // round 7 it is HTTPS again.
                for (int i = 0; i < 7; i++)
                {
                    // Called directly rather than through the BackgroundWorker, so each round runs
                    // synchronously; the nulls fill the sender and event-args parameters.
                    Installation.Call(tForm, "_bgwInternetCheck_DoWork", null, null);
                    Installation.Call(tForm, "_bgwInternetCheck_RunWorkerCompleted", null, null);
                    tUrls.Add(Installation.Get<string>(tForm, "_strLoginURL"));
                }
                Assert.AreEqual("https://portal-a.example:444/gdsif/login.action", tUrls[2]);
                Assert.AreEqual("http://portal-a.example/gdsif/login.action", tUrls[3]);
                Assert.AreEqual("http://portal-a.example/gdsif/login.action", tUrls[5]);
                Assert.AreEqual("https://portal-a.example:444/gdsif/login.action", tUrls[6]);
            }
        }

        /// <summary>
        /// Runs the connection check as the timer does, until it succeeds (after the switch from
        /// HTTPS, which the stand-in refuses, to HTTP), so the login panel comes to the front.
        /// </summary>
        private void Connect(FrmCertification pForm)
        {
            // At most five rounds. With the switch after three HTTPS failures seen in the test
            // above, the fourth round, on HTTP, is expected to succeed.
            for (int i = 0; i < 5 && Installation.Get<string>(pForm, "_strConnectionStatus") != "ConnectionSuccess"; i++)
            {
                Installation.Call(pForm, "_bgwInternetCheck_DoWork", null, null);
                Installation.Call(pForm, "_bgwInternetCheck_RunWorkerCompleted", null, null);
            }
            Assert.AreEqual("ConnectionSuccess", Installation.Get<string>(pForm, "_strConnectionStatus"));
        }

        private List<string> Login(FrmCertification pForm, string pStrID, string pStrPassword)
        {
            pForm.Show();
            // Whatever is passed is typed, including empty strings, which the wrong-password test
            // uses.
            Installation.Get<TextBox>(pForm, "tbxUserID").Text = pStrID;
            Installation.Get<TextBox>(pForm, "tbxUserPass").Text = pStrPassword;
            // The click runs on the test thread. A message box blocks it in a modal loop, where
            // the helper's timer records the box's text and closes it.
            List<string> tBoxes = Installation.AnswerMessageBoxes(delegate { pForm.AcceptButton.PerformClick(); });
            // Takes up the quit that Application.Exit posts after a success, which would end the
            // next test's message loops at once.
            Application.DoEvents();
            return tBoxes;
        }

        [Test]
        public void Login_WithAGoodAccount_WritesItsValues()
        {
            // An existing DEALER_CODE row, which the login is expected to overwrite with the
            // portal's value.
            Installation.SetConf("DEALER_CODE", "old");
            using (PortalStandIn tPortal = new PortalStandIn())
            using (FrmCertification tForm = NewForm("ENG", tPortal.Port))
            {
                Connect(tForm);
                List<string> tBoxes = Login(tForm, "Dealer01", "pass1234");

                Assert.AreEqual(1, tBoxes.Count);
                StringAssert.StartsWith("Certification is successfully completed", tBoxes[0]);
                List<string> tConf = Installation.Conf();
                // Rows written by a login read with empty AREA and CV_Type. The portal sends
                // DEALER_DISTRIBUTOR URL-encoded, and it is expected stored decoded.
                Assert.Contains("DEALER_CODE=D0001//", tConf);
                Assert.Contains("DEALER_NAME=Sample Motors//", tConf);
                Assert.Contains("DEALER_DISTRIBUTOR=Sample Distribution & Co/Europe//", tConf);
                // LOGIN_STATE is part of the answer, but no Config row may start with it.
                Assert.IsFalse(tConf.Exists(delegate(string r) { return r.StartsWith("LOGIN_STATE"); }));

                // An apostrophe reaches the portal as it was typed.
                using (FrmCertification tSecond = new FrmCertification())
                {
                    Connect(tSecond);
                    StringAssert.StartsWith("Certification is successfully completed", Login(tSecond, "dealer02", "it's-1234")[0]);
                    Assert.Contains("DEALER_CODE=D0002//", Installation.Conf());
                }
            }
        }

        [Test]
        public void Login_WithAWrongPassword_ShowsTheErrorAndWritesNothing_AndAnEmptyFieldSendsNothing()
        {
            // Environment.NewLine takes the place of the stored backslash-n of _0006.
            string[] tError = new string[] { "Anmeldung fehlgeschlagen." + System.Environment.NewLine + "ID prüfen." };
            using (PortalStandIn tPortal = new PortalStandIn())
            using (FrmCertification tForm = NewForm("DEU", tPortal.Port))
            {
                Connect(tForm);
                List<string> tBefore = Installation.Conf();
                // The array and the list are compared item by item, so exactly one box with this
                // text is expected.
                Assert.AreEqual(tError, Login(tForm, "dealer01", "wrong"));
                // An empty password or an empty ID is expected to send no request and show no box.
                Assert.IsEmpty(Login(tForm, "dealer01", ""));
                Assert.IsEmpty(Login(tForm, "", "pass1234"));
                // A portal that goes away after the check gives the same error.
                Installation.Get<Dictionary<string, string>>(tForm, "_dictProxyInfo")["PROXY_PORT"] = Installation.FreePort().ToString();
                Assert.AreEqual(tError, Login(tForm, "dealer01", "pass1234"));
                // Neither the failed logins nor the skipped ones change any Config row.
                Assert.AreEqual(tBefore, Installation.Conf());
            }
        }

        [Test]
        public void GetDict_ReadsEveryValueOfAnAnswer()
        {
            using (FrmCertification tForm = NewForm("ENG", Installation.FreePort()))
            {
                // DEALER_CODE keeps its space and URL keeps its %2F, so GetDict is expected to
                // return values undecoded.
                Dictionary<string, string> tDict = (Dictionary<string, string>)Installation.Call(tForm, "GetDict", "{\"LOGIN_STATE\":\"SUCCESS\",\"DEALER_CODE\":\"D 1\",\"URL\":\"a%2Fb\"}");
                Assert.AreEqual(3, tDict.Count);
                Assert.AreEqual("SUCCESS", tDict["LOGIN_STATE"]);
                Assert.AreEqual("D 1", tDict["DEALER_CODE"]);
                Assert.AreEqual("a%2Fb", tDict["URL"]);
            }
        }

        [Test]
        public void UpdateConf_UpdatesOneRow_OrTheAreasRow_ElseInserts()
        {
            Installation.SetConf("ONE", "old");
            // Two MANY rows share ID and CV type and differ by area, and a third shares the HME
            // area but has CV type X.
            Installation.SetConf("MANY", "hme", "HME", "");
            Installation.SetConf("MANY", "kme", "KME", "");
            Installation.SetConf("MANY", "hme-x", "HME", "X");
            using (FrmCertification tForm = NewForm("ENG", Installation.FreePort()))
            {
                // MDB is not public, so it is made by reflection. The empty string is its password
                // argument.
                object tDB = System.Activator.CreateInstance(typeof(FrmCertification).Assembly.GetType("GaltaTra.CS.MDB"), Installation.UserConf, "");
                Installation.Call(tDB, "Open");
                // Each UpdateConf call is expected to report exactly one changed row.
                Assert.AreEqual(1, Installation.Call(tForm, "UpdateConf", tDB, "ONE", "new"));
                // Area is HME and CV type is empty, so of the three MANY rows only hme/HME/
                // matches and becomes hme2, while kme/KME/ stays.
                Assert.AreEqual(1, Installation.Call(tForm, "UpdateConf", tDB, "MANY", "hme2"));
                // The private field is set directly, without going through Config.
                typeof(FrmCertification).GetField("_strCVType", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(tForm, "X");
                // With CV type X, the HME/X row matches instead, so hme-x becomes hme-x2 and hme2
                // stays.
                Assert.AreEqual(1, Installation.Call(tForm, "UpdateConf", tDB, "MANY", "hme-x2"));
                // No NEW row exists, so one is inserted, apostrophe intact, with AREA and CV_Type
                // reading empty.
                Assert.AreEqual(1, Installation.Call(tForm, "UpdateConf", tDB, "NEW", "it's"));
                Installation.Call(tDB, "Close");
            }
            List<string> tConf = Installation.Conf();
            Assert.Contains("ONE=new//", tConf);
            Assert.Contains("MANY=hme2/HME/", tConf);
            Assert.Contains("MANY=kme/KME/", tConf);
            Assert.Contains("MANY=hme-x2/HME/X", tConf);
            Assert.Contains("NEW=it's//", tConf);
        }
    }
}
