// Stands in for the DtaWeb web service (namespace http://www.dtaweb.example) and the DAM sign-in
// service (http://dam.example/DtaTestDam) that 011's DtaWeb and DtaDamService proxies call: a
// small SOAP 1.1 document/literal server on HttpListener, answering only the calls the DtaWeb
// helpers make. Start: mono DtaWebServer.exe http://localhost:8085/ <data folder>
// The data folder holds users.txt ("company;user;password" a line) and one folder a database;
// in a database each apparatus is a numbered folder (its ID) holding its stored file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace DtaWebServer
{
    /// <summary>
    /// Serves SOAP requests from an HttpListener, one at a time on the main loop: Handle takes the
    /// first element of the envelope's Body as the call, reads any UserKey from an AuthHeader, and
    /// wraps what Answer returns in a "&lt;call&gt;Response"/"&lt;call&gt;Result" pair in the
    /// call's own namespace; any exception becomes a status 500 SOAP Fault. Signing in takes three
    /// calls in order, sharing state in the static maps, which lives only in memory. GetKey stores
    /// a fresh key for "company;user". Authenticate decrypts the password with that key and hands
    /// out a token. Login2 uses the token up and records a session key, which every later call
    /// except IsKeyValid must send as UserKey. Databases are the data folder's subfolders sorted
    /// ordinally and numbered from 1. An apparatus is a numbered subfolder whose first file is
    /// parsed as XML, so listing, download and upload all read and write that folder tree.
    /// </summary>
    internal static class Program
    {
        private static readonly XNamespace s_oSoap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace s_oWeb = "http://www.dtaweb.example";
        private static readonly XNamespace s_oDam = "http://dam.example/DtaTestDam";

        private static string s_sData;
        private static readonly Dictionary<string, string> s_cDamKeys = new Dictionary<string, string>();  // user -> key of GetKey
        private static readonly Dictionary<string, string> s_cTokens = new Dictionary<string, string>();   // token of Authenticate -> user
        private static readonly HashSet<string> s_cSessions = new HashSet<string>();                       // keys handed out by Login2

        private static int Main(string[] asArgs)
        {
            if (asArgs.Length != 2)
            {
                Console.Error.WriteLine("usage: DtaWebServer <address, e.g. http://localhost:8085/> <data folder>");
                return 2;
            }
            s_sData = Path.GetFullPath(asArgs[1]);
            Directory.CreateDirectory(s_sData);
            HttpListener oListener = new HttpListener();
            oListener.Prefixes.Add(asArgs[0]);
            oListener.Start();
            Console.WriteLine("DtaWebServer listening on " + asArgs[0] + ", data in " + s_sData);
            while (true)
            {
                Handle(oListener.GetContext());
            }
        }

        private static void Handle(HttpListenerContext oContext)
        {
            XElement oAnswer;
            try
            {
                XDocument oRequest;
                using (StreamReader oReader = new StreamReader(oContext.Request.InputStream, Encoding.UTF8))
                {
                    oRequest = XDocument.Parse(oReader.ReadToEnd());
                }
                XElement oCall = oRequest.Root.Element(s_oSoap + "Body").Elements().First();
                string sUserKey = (string)oRequest.Root.Element(s_oSoap + "Header")?.Elements().FirstOrDefault(e => e.Name.LocalName == "AuthHeader")?.Elements().FirstOrDefault(e => e.Name.LocalName == "UserKey");
                XNamespace oNs = oCall.Name.Namespace;
                oAnswer = new XElement(oNs + (oCall.Name.LocalName + "Response"),
                    new XElement(oNs + (oCall.Name.LocalName + "Result"), Answer(oCall, sUserKey)));
            }
            catch (Exception oEx)
            {
                oContext.Response.StatusCode = 500;
                oAnswer = new XElement(s_oSoap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", oEx.Message));
            }
            XElement oEnvelope = new XElement(s_oSoap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", s_oSoap), new XElement(s_oSoap + "Body", oAnswer));
            byte[] abResponse = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + oEnvelope.ToString(SaveOptions.DisableFormatting));
            oContext.Response.ContentType = "text/xml; charset=utf-8";
            oContext.Response.ContentLength64 = abResponse.Length;
            oContext.Response.OutputStream.Write(abResponse, 0, abResponse.Length);
            oContext.Response.Close();
        }

        private static string Arg(XElement oCall, string sName)
        {
            return (string)oCall.Elements().FirstOrDefault(e => e.Name.LocalName == sName);
        }

        /// <summary>The content of the call's Result element.</summary>
        private static object Answer(XElement oCall, string sUserKey)
        {
            string sMethod = oCall.Name.LocalName;
            if (oCall.Name.Namespace == s_oDam)
            {
                string sUser = Arg(oCall, "company") + ";" + Arg(oCall, "user");
                if (sMethod == "GetKey")
                {
                    if (Password(sUser) == null)
                        return "";
                    return s_cDamKeys[sUser] = Guid.NewGuid().ToString("N");
                }
                if (sMethod == "Authenticate")
                {
                    string sKey, sPassword = Password(sUser);
                    if (sPassword == null || !s_cDamKeys.TryGetValue(sUser, out sKey) || Decrypt(Convert.FromBase64String(Arg(oCall, "password") ?? ""), sKey) != sPassword)
                        return "";
                    string sToken = Guid.NewGuid().ToString("N");
                    s_cTokens[sToken] = sUser;
                    return sToken;
                }
            }
            else if (sMethod == "Login2")
            {
                XElement oUser = oCall.Elements().First().Elements().First();
                string sToken = (string)oUser.Attribute("loginKey") ?? "", sUser;
                if (!s_cTokens.TryGetValue(sToken, out sUser) || sUser != (string)oUser.Attribute("company") + ";" + (string)oUser.Attribute("userName"))
                    return new XElement("dtaLogin", "*The sign-in token is not valid");
                s_cTokens.Remove(sToken);
                string sSession = Guid.NewGuid().ToString("N");
                s_cSessions.Add(sSession);
                return new XElement("dtaLogin", new XElement("dtaKey", sSession));
            }
            else if (sMethod == "IsKeyValid")
            {
                return sUserKey != null && s_cSessions.Contains(sUserKey) ? "true" : "false";
            }
            else if (sUserKey == null || !s_cSessions.Contains(sUserKey))
            {
                throw new InvalidOperationException("The session key is not valid: log in again");
            }
            switch (sMethod)
            {
                case "ExportDatabases":
                case "ImportDatabases":
                    string[] asDbs = Databases();
                    return asDbs.Select((s, i) => new XElement(s_oWeb + "DatabaseInfo",
                        new XElement(s_oWeb + "DatabaseID", i + 1), new XElement(s_oWeb + "DatabaseName", Path.GetFileName(s))));
                case "SfraDbApparatus":
                    return Apparatus(Arg(oCall, "databaseID"), "SFRADataModel").Select(o => Info("ApparatusTraceInfo", o.Key, o.Value, "SFRA6"));
                case "QueryDbApparatusByVersion":
                    // DTA files (6.x: xml-version 6xx) up to the asked major version.
                    int iVersion = int.Parse(Arg(oCall, "version"));
                    return Apparatus(Arg(oCall, "databaseID"), "DataModel-R2")
                        .Where(o => (int?)o.Value.Root.Attribute("xml-version") / 100 <= iVersion)
                        .Select(o => Info("ApparatusInfo", o.Key, o.Value, "DTA6", new XElement(s_oWeb + "Version", "DTA6")));
                case "SfraDownload":
                    return Download(Arg(oCall, "databaseID"), Arg(oCall, "apparatusID"), "TestDownload");
                case "DtaDownload":
                    return Download(Arg(oCall, "databaseID"), Arg(oCall, "apparatusID"), null);
                case "SfraUpload":
                    return Upload(Arg(oCall, "databaseID"), Arg(oCall, "xml"), Arg(oCall, "filename"));
            }
            throw new NotSupportedException("No such call: " + sMethod);
        }

        /// <summary>The password of "company;user" in users.txt, or null for an unknown user.</summary>
        private static string Password(string sUser)
        {
            string sFile = Path.Combine(s_sData, "users.txt");
            if (!File.Exists(sFile))
                return null;
            return File.ReadAllLines(sFile).Where(s => s.StartsWith(sUser + ";", StringComparison.Ordinal))
                .Select(s => s.Substring(sUser.Length + 1)).FirstOrDefault();
        }

        /// <summary>Undoes 011's EncryptionHelper.Encrypt: AES keyed with the SHA-256 of the DAM key, the IV ahead.</summary>
        private static string Decrypt(byte[] abCipher, string sKey)
        {
            try
            {
                using (Aes oAes = Aes.Create())
                using (SHA256 oSha = SHA256.Create())
                {
                    oAes.Key = oSha.ComputeHash(Encoding.UTF8.GetBytes(sKey));
                    oAes.IV = abCipher.Take(16).ToArray();
                    using (ICryptoTransform oDecryptor = oAes.CreateDecryptor())
                    {
                        return Encoding.UTF8.GetString(oDecryptor.TransformFinalBlock(abCipher, 16, abCipher.Length - 16));
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string[] Databases()
        {
            return Directory.GetDirectories(s_sData).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        private static string Database(string sID)
        {
            string[] asDbs = Databases();
            int iID = int.Parse(sID);
            if (iID < 1 || iID > asDbs.Length)
                throw new ArgumentException("No database " + sID);
            return asDbs[iID - 1];
        }

        /// <summary>The stored file of each apparatus of a database (by ID) whose root is sRoot.</summary>
        private static SortedDictionary<int, XDocument> Apparatus(string sDatabaseID, string sRoot)
        {
            SortedDictionary<int, XDocument> cFiles = new SortedDictionary<int, XDocument>();
            foreach (string sDir in Directory.GetDirectories(Database(sDatabaseID)))
            {
                int iID;
                string sFile = Directory.GetFiles(sDir).FirstOrDefault();
                if (int.TryParse(Path.GetFileName(sDir), out iID) && sFile != null)
                {
                    XDocument oDoc = XDocument.Parse(File.ReadAllText(sFile));
                    if (sRoot == null || oDoc.Root.Name.LocalName == sRoot)
                        cFiles[iID] = oDoc;
                }
            }
            return cFiles;
        }

        private static XElement Nameplate(XDocument oDoc)
        {
            return oDoc.Root.Elements().FirstOrDefault(e => e.Attribute("apparatus-type") != null) ?? new XElement("none");
        }

        private static IEnumerable<XElement> Sessions(XDocument oDoc)
        {
            return oDoc.Root.Elements("dta-sessions").Elements("dta-session");
        }

        /// <summary>One listed apparatus, read from its stored file.</summary>
        private static XElement Info(string sName, int iID, XDocument oDoc, string sXmlVersion, params object[] aoMore)
        {
            XElement oNameplate = Nameplate(oDoc);
            XElement oLast = Sessions(oDoc).LastOrDefault() ?? new XElement("none");
            string sLatest = Sessions(oDoc).Select(e => (string)e.Attribute("session-created-date-utc") ?? "").DefaultIfEmpty("").Max();
            return new XElement(s_oWeb + sName,
                new XElement(s_oWeb + "ApparatusID", iID),
                new XElement(s_oWeb + "TestCount", Sessions(oDoc).Count()),
                new XElement(s_oWeb + "Location", (string)oLast.Attribute("location") ?? ""),
                new XElement(s_oWeb + "ApparatusType", (string)oNameplate.Attribute("apparatus-type") ?? "Unknown"),
                new XElement(s_oWeb + "SerialNum", (string)oNameplate.Attribute("serial-num") ?? ""),
                new XElement(s_oWeb + "SpecialID", (string)oNameplate.Attribute("special-id") ?? ""),
                new XElement(s_oWeb + "CctDesignation", (string)oLast.Attribute("cct-designation") ?? ""),
                new XElement(s_oWeb + "ClassOrType", (string)oNameplate.Attribute("class") ?? ""),
                new XElement(s_oWeb + "LatestTestDate", sLatest),
                new XElement(s_oWeb + "XmlVersion", sXmlVersion),
                aoMore);
        }

        /// <summary>The stored file of an apparatus: in an array of TestDownload (sArrayItem), or as one.</summary>
        private static object Download(string sDatabaseID, string sApparatusID, string sArrayItem)
        {
            string sDir = Path.Combine(Database(sDatabaseID), int.Parse(sApparatusID).ToString());
            string sFile = Directory.Exists(sDir) ? Directory.GetFiles(sDir).FirstOrDefault() : null;
            if (sFile == null)
                throw new ArgumentException("No apparatus " + sApparatusID);
            object[] aoContent = { new XElement(s_oWeb + "FileName", Path.GetFileName(sFile)),
                                   new XElement(s_oWeb + "TestXML", XDocument.Parse(File.ReadAllText(sFile)).Root) };
            return sArrayItem == null ? (object)aoContent : new XElement(s_oWeb + sArrayItem, aoContent);
        }

        /// <summary>
        /// Stores an SFRA file: a new serial number is Inserted under a new ID; a known one is
        /// Unchanged when the content is the same, else Updated (the stored file replaced). Each
        /// test session (by its creation date) gets its own status.
        /// </summary>
        private static XElement[] Upload(string sDatabaseID, string sXml, string sFileName)
        {
            XDocument oNew = XDocument.Parse(sXml);
            string sSerial = (string)Nameplate(oNew).Attribute("serial-num") ?? "";
            SortedDictionary<int, XDocument> cStored = Apparatus(sDatabaseID, null);
            KeyValuePair<int, XDocument> oOld = cStored.FirstOrDefault(o => o.Value.Root.Name.LocalName == "SFRADataModel" && (string)Nameplate(o.Value).Attribute("serial-num") == sSerial);
            string sStatus = oOld.Value == null ? "Inserted" : XNode.DeepEquals(oOld.Value.Root, oNew.Root) ? "Unchanged" : "Updated";
            Dictionary<string, XElement> cOldSessions = oOld.Value == null ? new Dictionary<string, XElement>()
                : Sessions(oOld.Value).GroupBy(e => (string)e.Attribute("session-created-date-utc") ?? "").ToDictionary(g => g.Key, g => g.First());
            XElement[] aoTests = Sessions(oNew).Select(e =>
            {
                XElement oOldSession;
                bool bKnown = cOldSessions.TryGetValue((string)e.Attribute("session-created-date-utc") ?? "", out oOldSession);
                string sTest = !bKnown ? "Inserted" : XNode.DeepEquals(oOldSession, e) ? "Unchanged" : "Updated";
                return new XElement(s_oWeb + "TestUploadInfo", new XElement(s_oWeb + "TestStatus", sTest));
            }).ToArray();
            if (sStatus != "Unchanged")
            {
                int iID = oOld.Value == null ? cStored.Keys.DefaultIfEmpty(0).Max() + 1 : oOld.Key;
                string sDir = Path.Combine(Database(sDatabaseID), iID.ToString());
                if (Directory.Exists(sDir))
                    Directory.Delete(sDir, true);
                Directory.CreateDirectory(sDir);
                string sName = string.IsNullOrEmpty(sFileName) ? iID + ".xml" : Path.GetFileName(sFileName);
                File.WriteAllText(Path.Combine(sDir, sName), sXml);
            }
            return new[] { new XElement(s_oWeb + "ApparatusStatus", sStatus), new XElement(s_oWeb + "Tests", aoTests) };
        }
    }
}
