/*
 * Builds each test's world. A new folder under the temp path becomes the current folder, and the
 * two databases are created there from schema scripts. Static helpers insert and read Config rows,
 * point the proxy at a port, reach private members by reflection and close message boxes.
 * PortalStandIn runs the portal program as a child process on a free port. Dispose restores the
 * old current folder and removes the new one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace GaltaTra.Tests
{
    /// <summary>
    /// A temporary folder laid out as the program expects its installation, made the current
    /// folder: under Mono, c:\gvci\... and D:\gvciData\... are file names in it. The databases
    /// are made from the schema scripts in src/Schema.
    /// </summary>
    class Installation : IDisposable
    {
        /// <summary>
        /// Three levels up from the test assembly: the folder that holds src and stubs.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Installation).Assembly.Location), "../../.."));
        /// <summary>
        /// Resolved against the current folder, so these paths only point into Dir between the
        /// constructor and Dispose.
        /// </summary>
        public const string UserConf = @"c:\gvci\system\userconf.mdb";
        public const string MultiLanguage = @"D:\gvciData\data\system\gdsmultilanguage.mdb";

        private string _strOldDir;
        public string Dir;

        public Installation()
        {
            _strOldDir = Environment.CurrentDirectory;
            // A GUID in the name gives each Installation its own folder.
            Dir = Path.Combine(Path.GetTempPath(), "galtatra-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            File.WriteAllText(@"c:\gvci\bin\drive.bin", "D\r\n");
            // SQLite creates each database file on first open, and the script runs as one command
            // text.
            Execute(UserConf, File.ReadAllText(Path.Combine(Root, "src/Schema/userconf.sql")));
            Execute(MultiLanguage, File.ReadAllText(Path.Combine(Root, "src/Schema/gdsmultilanguage.sql")));
        }

        /// <summary>Runs pStrSql on the database with its values as @p0, @p1, ...</summary>
        public static void Execute(string pStrDB, string pStrSql, params object[] pValues)
        {
            // A new connection per call, closed at the end, so each write is finished before the
            // form opens its own connection.
            using (SqliteConnection tConn = new SqliteConnection("Data Source=" + pStrDB))
            {
                tConn.Open();
                using (SqliteCommand tCommand = new SqliteCommand(pStrSql, tConn))
                {
                    for (int i = 0; i < pValues.Length; i++)
                        tCommand.Parameters.AddWithValue("@p" + i, pValues[i] ?? DBNull.Value);
                    tCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Always inserts and never updates: two calls with one ID, as the UpdateConf test makes
        /// for MANY, give two rows.
        /// </summary>
        public static void SetConf(string pStrID, string pStrVal, string pStrArea = null, string pStrCVType = null)
        {
            Execute(UserConf, "INSERT INTO Config (ID, VAL, AREA, CV_Type) VALUES (@p0, @p1, @p2, @p3)", pStrID, pStrVal, pStrArea, pStrCVType);
        }

        /// <summary>Config's rows as "ID=VAL/AREA/CV_Type", in their order.</summary>
        public static List<string> Conf()
        {
            List<string> tRows = new List<string>();
            using (SqliteConnection tConn = new SqliteConnection("Data Source=" + UserConf))
            {
                tConn.Open();
                // Ordering by rowid keeps insertion order, and an updated row keeps its place, so
                // whole lists can be compared before and after.
                using (SqliteCommand tCommand = new SqliteCommand("SELECT ID, VAL, AREA, CV_Type FROM Config ORDER BY rowid", tConn))
                using (SqliteDataReader tReader = tCommand.ExecuteReader())
                    while (tReader.Read())
                        tRows.Add(tReader[0] + "=" + tReader[1] + "/" + tReader[2] + "/" + tReader[3]);
            }
            return tRows;
        }

        /// <summary>The proxy settings that send the program's requests to 127.0.0.1:pPort.</summary>
        public static void SetProxy(int pPort)
        {
            SetConf("PROXY_USE", "Y");
            SetConf("PROXY_IP", "127.0.0.1");
            SetConf("PROXY_PORT", pPort.ToString());
            SetConf("PROXY_ID", "");
            SetConf("PROXY_PWD", "");
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose a free port. The listener stops at once, so nothing
            // listens there afterwards, which tests use for a proxy that can't be reached.
            TcpListener tListener = new TcpListener(IPAddress.Loopback, 0);
            tListener.Start();
            int tPort = ((IPEndPoint)tListener.LocalEndpoint).Port;
            tListener.Stop();
            return tPort;
        }

        public static object Call(object pTarget, string pStrMethod, params object[] pArgs)
        {
            try
            {
                // The method is looked up by name only, so that name must be unique on the
                // target's type.
                return pTarget.GetType().GetMethod(pStrMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(pTarget, pArgs);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the method's own exception, so test output shows it instead of the
                // reflection wrapper.
                throw ex.InnerException;
            }
        }

        public static T Get<T>(object pTarget, string pStrField)
        {
            // Only instance fields that are not public, looked up on the target's runtime type.
            return (T)pTarget.GetType().GetField(pStrField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pTarget);
        }

        /// <summary>
        /// Runs pAction while a timer closes every message box that it opens, and returns their
        /// texts (Mono's message box keeps its text in msgbox_text).
        /// </summary>
        public static List<string> AnswerMessageBoxes(Action pAction)
        {
            List<string> tTexts = new List<string>();
            Type tBoxType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
            using (System.Windows.Forms.Timer tTimer = new System.Windows.Forms.Timer())
            {
                // A Windows Forms timer ticks on this thread, including while a message box runs
                // its modal loop inside pAction.
                tTimer.Interval = 200;
                tTimer.Tick += delegate
                {
                    foreach (Form tForm in Application.OpenForms)
                    {
                        if (tForm.GetType() == tBoxType && tForm.Visible)
                        {
                            tTexts.Add((string)tBoxType.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tForm));
                            tForm.Close();
                            // Leaving the loop right after Close closes at most one box per tick,
                            // and the enumeration doesn't go on over a changed OpenForms.
                            break;
                        }
                    }
                };
                tTimer.Start();
                // Runs synchronously, and the timer is disposed when pAction returns, so boxes
                // opened later are not answered.
                pAction();
            }
            return tTexts;
        }

        public void Dispose()
        {
            // Leaves the folder before deleting it, so later code doesn't run in a removed folder.
            Environment.CurrentDirectory = _strOldDir;
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>The portal stand-in of stubs/portal, run on a free port of 127.0.0.1.</summary>
    class PortalStandIn : IDisposable
    {
        public readonly int Port = Installation.FreePort();
        private Process _process;

        public PortalStandIn()
        {
            // Arguments in the order Portal.Main reads them (port, key file, accounts file), with
            // the paths quoted.
            _process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" \"{3}\"",
                Path.Combine(Installation.Root, "stubs/portal/bin/Portal.exe"), Port,
                Path.Combine(Installation.Root, "src/Properties/UserData.bin"),
                Path.Combine(Installation.Root, "stubs/portal/accounts.txt"))) { UseShellExecute = false });
            // Polls up to 100 times at 100 ms, about ten seconds, until the port accepts. Each
            // probe closes without sending a request, which Portal.ReadHead meets as null.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("The portal stand-in did not start.");
        }

        public void Dispose()
        {
            // Waiting after Kill makes sure the process has ended before the next test starts.
            _process.Kill();
            _process.WaitForExit();
        }
    }
}
