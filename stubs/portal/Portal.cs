// Stand-in for the certification portal, a sign-in service that can't be had here. The program
// reaches it as its HTTP proxy (the PROXY_* settings), so it listens on 127.0.0.1 only and
// answers the login URL's path whatever host the request names:
//   GET     200, so the connection check succeeds;
//   CONNECT refused: it speaks no TLS, so the program falls back to its HTTP URLs;
//   POST    the JSON of getGSWTIWebResponse: userid and passwd decrypted with the AES key
//           (ECB, zero padding, as AESManager encrypts them) and looked up in the accounts file.
// Usage: mono Portal.exe PORT KEYFILE ACCOUNTSFILE
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Serves one connection at a time on 127.0.0.1. Main reads the key and the accounts path, then
/// accepts clients forever with a 5-second read timeout; an exception is printed and that
/// connection is dropped. Serve reads the head byte by byte up to the blank line and keeps headers
/// case-insensitively. It reads a POST body to its Content-Length, after a 100 Continue when one is
/// asked for. Login decrypts every quoted hex value of the JSON and matches a line's upper-cased
/// first tab field to the user ID and its second field exactly to the password. The line's
/// remaining key=value fields form the answer.
/// </summary>
class Portal
{
    const string LoginPath = "/gdsif/login.action";

    static byte[] _key;
    static string _strAccountsPath;

    static void Main(string[] args)
    {
        _key = File.ReadAllBytes(args[1]);
        _strAccountsPath = args[2];
        TcpListener tListener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        tListener.Start();
        Console.WriteLine("Portal stand-in listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            using (TcpClient tClient = tListener.AcceptTcpClient())
            {
                try
                {
                    NetworkStream tStream = tClient.GetStream();
                    tStream.ReadTimeout = 5000;
                    Serve(tStream);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
        }
    }

    static void Serve(NetworkStream pStream)
    {
        string tHead = ReadHead(pStream);
        if (tHead == null)
            return;
        string[] tLines = tHead.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        string[] tRequest = tLines[0].Split(' ');
        Dictionary<string, string> tHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        for (int i = 1; i < tLines.Length; i++)
        {
            int tColon = tLines[i].IndexOf(':');
            if (tColon > 0)
                tHeaders[tLines[i].Substring(0, tColon).Trim()] = tLines[i].Substring(tColon + 1).Trim();
        }
        Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + tLines[0]);

        if (tRequest[0] == "CONNECT")
        {
            Answer(pStream, "405 Method Not Allowed", "This stand-in speaks no TLS.");
            return;
        }
        string tPath = tRequest[1].StartsWith("/") ? tRequest[1] : new Uri(tRequest[1]).AbsolutePath;
        if (tPath != LoginPath)
            Answer(pStream, "404 Not Found", "Not found.");
        else if (tRequest[0] == "GET")
            Answer(pStream, "200 OK", "OK");
        else if (tRequest[0] == "POST")
        {
            string tExpect;
            if (tHeaders.TryGetValue("Expect", out tExpect) && tExpect.ToLowerInvariant() == "100-continue")
                Write(pStream, "HTTP/1.1 100 Continue\r\n\r\n");
            string tLength;
            byte[] tBody = new byte[tHeaders.TryGetValue("Content-Length", out tLength) ? int.Parse(tLength) : 0];
            for (int tRead = 0; tRead < tBody.Length; )
            {
                int n = pStream.Read(tBody, tRead, tBody.Length - tRead);
                if (n == 0)
                    throw new IOException("The request body ended early.");
                tRead += n;
            }
            Answer(pStream, "200 OK", Login(Encoding.UTF8.GetString(tBody)));
        }
        else
            Answer(pStream, "405 Method Not Allowed", "Not allowed.");
    }

    /// <summary>
    /// The answer to a login: the account's values with LOGIN_STATE SUCCESS, or LOGIN_STATE FAIL
    /// with an ErrorMessage. DEALER_DISTRIBUTOR is sent URL-encoded.
    /// </summary>
    static string Login(string pStrJson)
    {
        Dictionary<string, string> tParams = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(pStrJson, "\"(\\w+)\"\\s*:\\s*\"([0-9a-fA-F]*)\""))
            tParams[m.Groups[1].Value] = Decrypt(m.Groups[2].Value);

        string tUserID, tPassword;
        if (tParams.TryGetValue("userid", out tUserID) && tParams.TryGetValue("passwd", out tPassword))
        {
            foreach (string tLine in File.ReadAllLines(_strAccountsPath))
            {
                string[] tFields = tLine.Split('\t');
                if (tLine.StartsWith("#") || tFields.Length < 2)
                    continue;
                if (tFields[0].ToUpperInvariant() != tUserID || tFields[1] != tPassword)
                    continue;

                StringBuilder tAnswer = new StringBuilder("{\"LOGIN_STATE\":\"SUCCESS\"");
                for (int i = 2; i < tFields.Length; i++)
                {
                    int tEquals = tFields[i].IndexOf('=');
                    string tKey = tFields[i].Substring(0, tEquals);
                    string tValue = tFields[i].Substring(tEquals + 1);
                    if (tKey == "DEALER_DISTRIBUTOR")
                        tValue = Uri.EscapeDataString(tValue);
                    tAnswer.Append(",\"" + tKey + "\":\"" + tValue + "\"");
                }
                return tAnswer.Append("}").ToString();
            }
        }
        return "{\"LOGIN_STATE\":\"FAIL\",\"ErrorMessage\":\"Invalid ID or password\"}";
    }

    static string Decrypt(string pStrHex)
    {
        byte[] tBytes = new byte[pStrHex.Length / 2];
        for (int i = 0; i < tBytes.Length; i++)
            tBytes[i] = Convert.ToByte(pStrHex.Substring(i * 2, 2), 16);
        using (Aes tAes = Aes.Create())
        {
            tAes.Key = _key;
            tAes.Mode = CipherMode.ECB;
            tAes.Padding = PaddingMode.None;
            byte[] tPlain = tAes.CreateDecryptor().TransformFinalBlock(tBytes, 0, tBytes.Length);
            return Encoding.UTF8.GetString(tPlain).TrimEnd('\0');
        }
    }

    /// <summary>The request line and headers; null for a connection closed without a request.</summary>
    static string ReadHead(NetworkStream pStream)
    {
        StringBuilder tHead = new StringBuilder();
        while (!tHead.ToString().EndsWith("\r\n\r\n"))
        {
            int b = pStream.ReadByte();
            if (b < 0 && tHead.Length == 0)
                return null;
            if (b < 0)
                throw new IOException("The connection closed before the request's head ended.");
            tHead.Append((char)b);
        }
        return tHead.ToString(0, tHead.Length - 4);
    }

    static void Answer(NetworkStream pStream, string pStrStatus, string pStrBody)
    {
        byte[] tBody = Encoding.UTF8.GetBytes(pStrBody);
        Write(pStream, "HTTP/1.1 " + pStrStatus + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + tBody.Length + "\r\nConnection: close\r\n\r\n");
        pStream.Write(tBody, 0, tBody.Length);
    }

    static void Write(NetworkStream pStream, string pStrText)
    {
        byte[] tBytes = Encoding.ASCII.GetBytes(pStrText);
        pStream.Write(tBytes, 0, tBytes.Length);
    }
}
