// Stands in for the company server (the AeroCheck web server) that the app talks to over HTTP.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace AeroCheckServer
{
    public class Program
    {
        const string BasePath = "/emcheck/handheld/";
        const string ApiVersion = "6.5.2";

        static Store store;

        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 2 || !int.TryParse(args[0], out port) || !Directory.Exists(args[1]))
            {
                Console.Error.WriteLine("usage: AeroCheckServer <port> <datafolder> [statefolder]");
                return 2;
            }
            string dataDir = Path.GetFullPath(args[1]);
            string stateDir = Path.GetFullPath(args.Length > 2 ? args[2] : Path.Combine(dataDir, "state"));
            store = new Store(dataDir, stateDir);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("AeroCheckServer listening on http://127.0.0.1:{0}/ (data {1}, state {2})", port, dataDir, stateDir);
            while (true)
            {
                handle(listener.GetContext());
            }
        }

        class Reply
        {
            public int Status = 200;
            public string ContentType = "text/xml; charset=utf-8";
            public byte[] Body = new byte[0];
        }

        static Reply xml(XmlDocument doc)
        {
            return new Reply { Body = Store.toBytes(doc) };
        }

        static void handle(HttpListenerContext ctx)
        {
            Reply reply;
            string path = ctx.Request.Url.AbsolutePath;
            try
            {
                string body;
                using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                reply = route(path, body);
            }
            catch (Refusal r)
            {
                reply = error(r.Code, r.Message);
            }
            catch (Exception e)
            {
                reply = error("SOLRADEX-9999", "Server error: " + e.Message);
            }
            try
            {
                ctx.Response.StatusCode = reply.Status;
                ctx.Response.ContentType = reply.ContentType;
                ctx.Response.ContentLength64 = reply.Body.Length;
                ctx.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                ctx.Response.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("  reply failed: " + e.Message);
            }
            Console.WriteLine("{0} {1} -> {2}", ctx.Request.HttpMethod, path, reply.Status);
        }

        // The error answer that EltemexUtil.getInternalError reads: HTTP 500 with <Error><ErrorCode/><ErrorMessage/></Error>.
        static Reply error(string code, string message)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Error");
            doc.AppendChild(root);
            root.AppendChild(doc.CreateElement("ErrorCode")).InnerText = code;
            root.AppendChild(doc.CreateElement("ErrorMessage")).InnerText = message;
            Reply reply = xml(doc);
            reply.Status = 500;
            return reply;
        }

        static Reply route(string path, string body)
        {
            if (!path.StartsWith(BasePath))
            {
                return new Reply { Status = 404, ContentType = "text/plain" };
            }
            List<string> seg = new List<string>();
            foreach (string s in path.Substring(BasePath.Length).Split('/'))
            {
                seg.Add(Uri.UnescapeDataString(s));
            }
            string op = seg[0];
            seg.RemoveAt(0);
            // initServerUrls appends "/6.5.2/<sessionId>" for servers from 4.8.0 on.
            string sessionId = null;
            if (seg.Count > 0 && seg[0] == ApiVersion)
            {
                seg.RemoveAt(0);
                if (seg.Count > 0 && (op != "lopatagimages" || seg.Count > 5))
                {
                    sessionId = seg[0];
                    seg.RemoveAt(0);
                }
            }
            if (op == "lopatagimages")
            {
                return image(sessionId, seg);
            }
            if (op == "fileUpload")
            {
                return upload(sessionId, body);
            }
            string[] p = body.Split('&');
            for (int i = 0; i < p.Length; i++)
            {
                p[i] = Uri.UnescapeDataString(p[i]);
            }
            if (op == "login")
            {
                return login(p);
            }
            checkCompany(p[0]);
            checkSession(sessionId, p[0]);
            switch (op)
            {
                case "downloadEquipmentTypes": need(p, 2); user(p[1]); return xml(store.load("equipmentTypes.xml"));
                case "downloadScanControlList": return scanControlList(p);
                case "downloadScanControlEltemex": return scanControl(p);
                case "downloadParts": return parts(p);
                case "uploadStatus": return uploadStatus(p);
                case "scanCertification": return certify(p);
                case "forgotPassword": return forgotPassword(p);
                case "changePassword": return changeCredential(p, "password", "SOLRADEX-1006", "Old password is incorrect", true);
                case "changePin": return changeCredential(p, "pin", "SOLRADEX-1005", "Old PIN is incorrect", false);
                case "getAircraftLocation": return location(p, null);
                case "setAircraftLocation": need(p, 4); return location(p, p[3]);
                case "clearAircraftLocation": return location(p, string.Empty);
            }
            return new Reply { Status = 404, ContentType = "text/plain" };
        }

        static void need(string[] p, int count)
        {
            if (p.Length < count)
            {
                throw new Refusal("SOLRADEX-1000", "Invalid request");
            }
        }

        static string companyCode()
        {
            return Store.attr(store.load("company.xml").DocumentElement, "companyCode");
        }

        static void checkCompany(string code)
        {
            if (!companyCode().Equals(code.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                throw new Refusal("SOLRADEX-1001", "Unknown company code " + code);
            }
        }

        static void checkSession(string sessionId, string company)
        {
            if (string.IsNullOrEmpty(sessionId))
            {
                return;
            }
            foreach (XmlElement s in store.loadOrNew("sessions.xml", "sessions").DocumentElement.ChildNodes)
            {
                if (Store.attr(s, "sessionId") == sessionId && Store.attr(s, "companyCode").Equals(company.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
            }
            throw new Refusal("SOLRADEX-1003", "Session expired. Please log in again.");
        }

        static XmlElement findUser(XmlDocument users, string userCode)
        {
            foreach (XmlElement u in users.DocumentElement.ChildNodes)
            {
                if (Store.attr(u, "userCode").Equals(userCode.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return u;
                }
            }
            return null;
        }

        static XmlElement user(string userCode)
        {
            XmlElement u = findUser(store.load("users.xml"), userCode);
            if (u == null)
            {
                throw new Refusal("SOLRADEX-1004", "Unknown user " + userCode);
            }
            return u;
        }

        static string now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        // company & user & password (TripleDES) & deviceType & deviceUid & deviceName & deviceOsVersion & deviceStation
        static Reply login(string[] p)
        {
            need(p, 3);
            checkCompany(p[0]);
            XmlElement u = findUser(store.load("users.xml"), p[1]);
            if (u == null || Store.decrypt(p[2]) != Store.attr(u, "password"))
            {
                throw new Refusal("SOLRADEX-1002", "Invalid user ID or password");
            }
            string sessionId = Guid.NewGuid().ToString("N");
            XmlDocument sessions = store.loadOrNew("sessions.xml", "sessions");
            XmlElement s = sessions.CreateElement("session");
            s.SetAttribute("sessionId", sessionId);
            s.SetAttribute("companyCode", companyCode());
            s.SetAttribute("userCode", Store.attr(u, "userCode"));
            s.SetAttribute("deviceUid", p.Length > 4 ? p[4] : string.Empty);
            s.SetAttribute("deviceName", p.Length > 5 ? p[5] : string.Empty);
            s.SetAttribute("loginDateTime", now());
            sessions.DocumentElement.AppendChild(s);
            store.save("sessions.xml", sessions);

            XmlDocument config = store.load("company.xml");
            config.DocumentElement.SetAttribute("sessionId", sessionId);
            XmlElement cu = config.CreateElement("companyuser");
            foreach (string name in new string[] { "userCode", "scanCertificationEnabled", "changePasswordOnLogin", "changePinOnLogin" })
            {
                cu.SetAttribute(name, Store.attr(u, name));
            }
            config.DocumentElement.PrependChild(cu);
            return xml(config);
        }

        static void checkOperation(string operation)
        {
            if (operation != "S" && operation != "T")
            {
                throw new Refusal("SOLRADEX-1000", "Unknown operation " + operation);
            }
        }

        static void checkAircraft(string reg)
        {
            if (!store.aircraftExists(reg))
            {
                throw new Refusal("SOLRADEX-2001", "Aircraft " + reg + " not found");
            }
        }

        static XmlDocument scanControlDoc(string reg, string scanControlId)
        {
            checkAircraft(reg);
            XmlDocument doc = store.loadScanControl(reg, scanControlId);
            if (doc == null)
            {
                throw new Refusal("SOLRADEX-2002", "Scan control " + scanControlId + " not found for aircraft " + reg);
            }
            return doc;
        }

        // company & mechanic & reg & operation
        static Reply scanControlList(string[] p)
        {
            need(p, 4);
            user(p[1]);
            checkOperation(p[3]);
            checkAircraft(p[2]);
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("scanControlList");
            root.SetAttribute("reg", p[2]);
            root.SetAttribute("operation", p[3]);
            doc.AppendChild(root);
            foreach (string id in store.scanControlIds(p[2]))
            {
                XmlElement sc = doc.CreateElement("scanControl");
                sc.SetAttribute("scanControlId", id);
                sc.SetAttribute("description", Store.attr(store.loadScanControl(p[2], id).DocumentElement, "description"));
                root.AppendChild(sc);
            }
            return xml(doc);
        }

        // company & mechanic & scanControlId & reg & operation & deviceType & deviceUid & deviceName & deviceOsVersion & deviceStation
        static Reply scanControl(string[] p)
        {
            need(p, 5);
            XmlElement u = user(p[1]);
            checkOperation(p[4]);
            XmlDocument doc = scanControlDoc(p[3], p[2]);
            XmlDocument traces = store.loadOrNew("traces.xml", "traces");
            string traceId = "T" + (traces.DocumentElement.ChildNodes.Count + 1).ToString("D5");
            XmlElement t = traces.CreateElement("trace");
            t.SetAttribute("traceId", traceId);
            t.SetAttribute("reg", p[3]);
            t.SetAttribute("scanControlId", p[2]);
            t.SetAttribute("mechanic", Store.attr(u, "userCode"));
            t.SetAttribute("operation", p[4]);
            t.SetAttribute("deviceUid", p.Length > 6 ? p[6] : string.Empty);
            t.SetAttribute("downloadDateTime", now());
            traces.DocumentElement.AppendChild(t);
            store.save("traces.xml", traces);

            int total = 0;
            foreach (XmlElement rfid in doc.GetElementsByTagName("rfid"))
            {
                if (Store.attr(rfid, "nonScanControl") != "Y")
                {
                    total++;
                }
            }
            XmlElement root = doc.DocumentElement;
            root.SetAttribute("operation", p[4]);
            root.SetAttribute("mechanic", Store.attr(u, "userCode"));
            root.SetAttribute("serverDateTime", now());
            root.SetAttribute("checkDateTime", now());
            root.SetAttribute("lastHandheldAction", string.Empty);
            root.SetAttribute("traceId", traceId);
            root.SetAttribute("totalEquipment", total.ToString());
            return xml(doc);
        }

        // company & mechanic & reg & scanControlId: the parts of the equipment types the scan control holds
        static Reply parts(string[] p)
        {
            need(p, 4);
            user(p[1]);
            XmlDocument sc = scanControlDoc(p[2], p[3]);
            HashSet<string> types = new HashSet<string>();
            foreach (XmlElement rfid in sc.GetElementsByTagName("rfid"))
            {
                types.Add(Store.attr(rfid, "eltemexType") + "|" + Store.attr(rfid, "eltemexSubType"));
            }
            XmlDocument doc = store.load("parts.xml");
            foreach (XmlElement type in children(doc.DocumentElement))
            {
                foreach (XmlElement sub in children(type))
                {
                    if (!types.Contains(Store.attr(type, "code") + "|" + Store.attr(sub, "code")))
                    {
                        type.RemoveChild(sub);
                    }
                }
                if (!type.HasChildNodes)
                {
                    doc.DocumentElement.RemoveChild(type);
                }
            }
            return xml(doc);
        }

        static List<XmlElement> children(XmlNode node)
        {
            List<XmlElement> list = new List<XmlElement>();
            foreach (XmlNode n in node.ChildNodes)
            {
                if (n is XmlElement)
                {
                    list.Add((XmlElement)n);
                }
            }
            return list;
        }

        // GET .../lopatagimages[/6.5.2/<sessionId>]/<company>/<scanControlId>/<reg>/W<width>/<aircraftConfigId>.<format>
        static Reply image(string sessionId, List<string> seg)
        {
            if (seg.Count != 5)
            {
                return new Reply { Status = 404, ContentType = "text/plain" };
            }
            checkCompany(seg[0]);
            checkSession(sessionId, seg[0]);
            XmlElement sc = scanControlDoc(seg[2], seg[1]).DocumentElement;
            string file = Store.attr(sc, "aircraftConfigId") + "." + Store.attr(sc, "guiImageFormat");
            byte[] bytes = Store.attr(sc, "guiEnabled") == "Y" && file == seg[4] && Store.isName(file) ? store.readBytes(Path.Combine("images", file)) : null;
            if (bytes == null)
            {
                return new Reply { Status = 404, ContentType = "text/plain" };
            }
            return new Reply { ContentType = "image/" + Store.attr(sc, "guiImageFormat").ToLowerInvariant(), Body = bytes };
        }

        // PUT the file EltemexXmlHandler.writeXml wrote; the answer is one line <BytesUploaded>n</BytesUploaded>.
        static Reply upload(string sessionId, string body)
        {
            XmlDocument up = new XmlDocument();
            up.XmlResolver = null;
            try
            {
                up.LoadXml(body);
            }
            catch (XmlException e)
            {
                throw new Refusal("SOLRADEX-3000", "Invalid upload file: " + e.Message);
            }
            XmlElement h = up.DocumentElement;
            checkCompany(Store.attr(h, "companyCode"));
            checkSession(sessionId, Store.attr(h, "companyCode"));
            XmlElement mechanic = user(Store.attr(h, "mechanic"));
            string reg = Store.attr(h, "reg"), scanControlId = Store.attr(h, "scanControlId"), traceId = Store.attr(h, "traceId");
            XmlDocument sc = scanControlDoc(reg, scanControlId);
            XmlDocument traces = store.loadOrNew("traces.xml", "traces");
            XmlElement trace = null;
            foreach (XmlElement t in traces.DocumentElement.ChildNodes)
            {
                if (Store.attr(t, "traceId") == traceId && Store.attr(t, "reg") == reg && Store.attr(t, "scanControlId") == scanControlId)
                {
                    trace = t;
                }
            }
            if (!string.IsNullOrEmpty(traceId) && trace == null)
            {
                throw new Refusal("SOLRADEX-3001", "Unknown trace id " + traceId + " for " + reg + " / " + scanControlId);
            }
            if (Store.attr(h, "missingTagsConfirmed") == "Y")
            {
                string pw = Store.attr(h, "missingTagsPassword");
                if (pw != Store.attr(mechanic, "password") && Store.decrypt(pw) != Store.attr(mechanic, "password"))
                {
                    throw new Refusal("SOLRADEX-3002", "Incorrect password for an upload with missing tags");
                }
            }
            bool signedOff = false;
            string certUser = Store.attr(h, "scanCertificationUser");
            if (certUser.Length > 0)
            {
                XmlElement cu = user(certUser);
                string pin = Store.attr(h, "scanCertificationPin");
                if (Store.attr(cu, "scanCertificationEnabled") != "Y" || (pin.Length > 0 && pin != Store.attr(cu, "pin")))
                {
                    throw new Refusal("SOLRADEX-4002", "Scan certification by " + certUser + " refused: PIN incorrect or not allowed");
                }
                signedOff = true;
            }

            // Inducted ("I") and replaced ("R") tags become the expected tags of their positions.
            int modified = 0;
            foreach (XmlElement r in up.GetElementsByTagName("rfid", h.NamespaceURI))
            {
                string action = Store.attr(r, "action");
                string tagId = r.HasAttribute("tagId") ? Store.attr(r, "tagId") : r.InnerText;
                XmlElement pos = position(sc, r);
                if (pos == null || (action != "I" && action != "R" && (action.Length > 0 || tagId.Length == 0 || tagId == pos.InnerText)))
                {
                    continue;
                }
                foreach (string name in new string[] { "pno", "ser", "exp", "dmf", "epcHex" })
                {
                    if (r.HasAttribute(name))
                    {
                        pos.SetAttribute(name, Store.attr(r, name));
                    }
                }
                pos.InnerText = tagId.ToUpperInvariant();
                modified++;
            }
            store.save(Path.Combine("aircraft", reg, scanControlId + ".xml"), sc);
            string name2 = string.IsNullOrEmpty(traceId) ? reg + "_" + scanControlId + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") : traceId;
            store.saveText(Path.Combine("uploads", name2 + ".xml"), body);
            if (trace != null)
            {
                trace.SetAttribute("uploadDateTime", now());
                trace.SetAttribute("eltemexModifiedCount", modified.ToString());
                trace.SetAttribute("interfaceCountSignedoff", signedOff ? "1" : "0");
                store.save("traces.xml", traces);
            }
            return new Reply { ContentType = "text/plain", Body = Encoding.UTF8.GetBytes("<BytesUploaded>" + Encoding.UTF8.GetByteCount(body) + "</BytesUploaded>") };
        }

        static XmlElement position(XmlDocument sc, XmlElement r)
        {
            string seq = Store.attr(r, "seq").Length > 0 ? Store.attr(r, "seq") : "1";
            foreach (XmlElement pos in sc.GetElementsByTagName("rfid"))
            {
                string posSeq = Store.attr(pos, "seq").Length > 0 ? Store.attr(pos, "seq") : "1";
                if (Store.attr(pos, "pld") == Store.attr(r, "pld") && posSeq == seq
                    && Store.attr(pos, "eltemexType") == Store.attr(r, "eltemexType") && Store.attr(pos, "eltemexSubType") == Store.attr(r, "eltemexSubType"))
                {
                    return pos;
                }
            }
            return null;
        }

        // company & traceId: answers <uploadResult> (GenericXmlHandler.parsePollingResultXml)
        static Reply uploadStatus(string[] p)
        {
            need(p, 2);
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("uploadResult");
            doc.AppendChild(root);
            XmlElement trace = null;
            foreach (XmlElement t in store.loadOrNew("traces.xml", "traces").DocumentElement.ChildNodes)
            {
                if (Store.attr(t, "traceId") == p[1])
                {
                    trace = t;
                }
            }
            if (trace == null)
            {
                root.AppendChild(doc.CreateElement("errorCode")).InnerText = "SOLRADEX-3003";
                root.AppendChild(doc.CreateElement("errorMessage")).InnerText = "Unknown trace id " + p[1];
            }
            else if (!trace.HasAttribute("uploadDateTime"))
            {
                root.AppendChild(doc.CreateElement("percentageComplete")).InnerText = "0";
            }
            else
            {
                root.AppendChild(doc.CreateElement("percentageComplete")).InnerText = "100";
                root.AppendChild(doc.CreateElement("eltemexModifiedCount")).InnerText = Store.attr(trace, "eltemexModifiedCount");
                root.AppendChild(doc.CreateElement("interfaceCountSignedoff")).InnerText = Store.attr(trace, "interfaceCountSignedoff");
                root.AppendChild(doc.CreateElement("interfaceCountError")).InnerText = "0";
            }
            return xml(doc);
        }

        // company & userId & pin: answers <scanCertification success="Y|N" changePinOnLogin="Y|N"/>
        static Reply certify(string[] p)
        {
            need(p, 3);
            XmlElement u = user(p[1]);
            if (Store.attr(u, "scanCertificationEnabled") != "Y")
            {
                throw new Refusal("SOLRADEX-4001", "User " + p[1] + " is not allowed to certify scans");
            }
            bool pinOk = p[2] == Store.attr(u, "pin");
            bool changePin = pinOk && Store.attr(u, "changePinOnLogin") == "Y";
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("scanCertification");
            root.SetAttribute("success", pinOk && !changePin ? "Y" : "N");
            root.SetAttribute("changePinOnLogin", changePin ? "Y" : "N");
            doc.AppendChild(root);
            XmlDocument log = store.loadOrNew("certifications.xml", "certifications");
            XmlElement c = (XmlElement)log.DocumentElement.AppendChild(log.ImportNode(root, false));
            c.SetAttribute("userCode", Store.attr(u, "userCode"));
            c.SetAttribute("dateTime", now());
            store.save("certifications.xml", log);
            return xml(doc);
        }

        // company & userId: a temporary password, "mailed" to state/mail/<user>.txt; it must be changed at the next login.
        static Reply forgotPassword(string[] p)
        {
            need(p, 2);
            XmlDocument users = store.load("users.xml");
            XmlElement u = findUser(users, p[1]);
            if (u == null)
            {
                throw new Refusal("SOLRADEX-1004", "Unknown user " + p[1]);
            }
            string temp = Guid.NewGuid().ToString("N").Substring(0, 8);
            u.SetAttribute("password", temp);
            u.SetAttribute("changePasswordOnLogin", "Y");
            store.save("users.xml", users);
            store.saveText(Path.Combine("mail", Store.attr(u, "userCode") + ".txt"), "Temporary password for " + Store.attr(u, "userCode") + ": " + temp + "\n");
            return new Reply();
        }

        // company & userId & old (TripleDES) & new (TripleDES for the password, plain for the PIN)
        static Reply changeCredential(string[] p, string field, string code, string message, bool newEncrypted)
        {
            need(p, 4);
            XmlDocument users = store.load("users.xml");
            XmlElement u = findUser(users, p[1]);
            if (u == null)
            {
                throw new Refusal("SOLRADEX-1004", "Unknown user " + p[1]);
            }
            if (Store.decrypt(p[2]) != Store.attr(u, field))
            {
                throw new Refusal(code, message);
            }
            string value = newEncrypted ? Store.decrypt(p[3]) : p[3];
            if (string.IsNullOrEmpty(value))
            {
                throw new Refusal("SOLRADEX-1000", "Invalid new " + (field == "pin" ? "PIN" : field));
            }
            u.SetAttribute(field, value);
            u.SetAttribute(field == "pin" ? "changePinOnLogin" : "changePasswordOnLogin", "N");
            store.save("users.xml", users);
            return new Reply();
        }

        // company & mechanic & reg [& "latitude,longitude"]: get (newValue null), set, clear (newValue empty)
        static Reply location(string[] p, string newValue)
        {
            need(p, 3);
            user(p[1]);
            string reg = p[2].Trim().ToUpperInvariant();
            checkAircraft(reg);
            string rel = Path.Combine("aircraft", reg, "location.xml");
            XmlDocument doc = store.load(rel);
            if (doc == null)
            {
                doc = new XmlDocument();
                doc.AppendChild(doc.CreateElement("aircraftLocation")).Attributes.Append(doc.CreateAttribute("reg")).Value = reg;
            }
            if (newValue != null)
            {
                string[] latLong = newValue.Split(',');
                double d;
                if (newValue.Length > 0 && (latLong.Length != 2 || !double.TryParse(latLong[0], NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                    || !double.TryParse(latLong[1], NumberStyles.Float, CultureInfo.InvariantCulture, out d)))
                {
                    throw new Refusal("SOLRADEX-2003", "Invalid location " + newValue);
                }
                doc.DocumentElement.SetAttribute("aircraftLocationGps", newValue);
                doc.DocumentElement.SetAttribute("updatedBy", Store.attr(user(p[1]), "userCode"));
                doc.DocumentElement.SetAttribute("updateDateTime", now());
                store.save(rel, doc);
            }
            else if (!doc.DocumentElement.HasAttribute("aircraftLocationGps"))
            {
                doc.DocumentElement.SetAttribute("aircraftLocationGps", string.Empty);
            }
            return xml(doc);
        }
    }
}
