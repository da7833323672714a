// Stand-in for the maker's SOAP 1.1 web services that the program's client proxies call: update.Update,
// checkUser.Service (both addresses), tbseoapi.tbseoapi and connectSEO.ConnectSEO. It answers only the methods
// the program calls, each computed from the data folder:
//   maker/version.txt, maker/refresh.txt       published version and refresh numbers
//   maker/notices.tsv                          notices for getTSVer (type, id, content, time)
//   maker/feedback.tsv                         feedback stored by setArgument (id, time, qq, content)
//   items.tsv                                  item data (id, title, category, pic, listTime)
//   zll/plans.tsv, zll/planitems.tsv           traffic plans (userId, pn_id, pn_Name) and their items
//   zll/subscribers.tsv                        paid subscriptions (userName, userId); absent = nobody subscribed.
//                                              Only a test writes it (into its own copy of the data folder).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace StandIn
{
    public static class MakerServices
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNs = "http://tempuri.org/";
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>The address paths (as in the program's config) and the service each one is.</summary>
        private static readonly Dictionary<string, string> Services = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "/update/Update.asmx", "update" },
            { "/checkUser/Service.asmx", "checkUser" },
            { "/checkUser1/Service.asmx", "checkUser" },
            { "/tbseoapi/tbseoapi.asmx", "tbseoapi" },
            { "/connectSEO/ConnectSEO.asmx", "connectSEO" },
        };

        public static HttpResponse Handle(HttpRequest request)
        {
            string service;
            if (!Services.TryGetValue(request.Url.AbsolutePath, out service))
            {
                return HttpResponse.Text(404, "text/plain", "no service at " + request.Url.AbsolutePath);
            }
            if (request.Method != "POST")
            {
                return HttpResponse.Text(405, "text/plain", "SOAP 1.1 POST only");
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(request.BodyText);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("soap", SoapNs);
            XmlElement call = (XmlElement)doc.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
            if (call == null)
            {
                return Fault("soap:Client", "no SOAP 1.1 body");
            }
            string dataDir = request.DataDir;
            Func<string, string> arg = name =>
            {
                XmlElement e = call[name, ServiceNs];
                return e == null ? null : e.InnerText;
            };
            lock (TsvFile.Sync)
            {
                // Dispatch goes by the local name of the body's first element, and the SOAPAction
                // header is never read; ASP.NET web services route on SOAPAction by default, so a
                // call whose header and body disagree is answered here by the body's method.
                switch (service + "." + call.LocalName)
                {
                    case "update.GetVerNumerSEO":
                        return Reply(call.LocalName, ReadText(dataDir, "maker/version.txt"));
                    case "update.GetRefNumberSEO":
                        return Reply(call.LocalName, ReadText(dataDir, "maker/refresh.txt"));
                    case "checkUser.getTSVer":
                        return Reply(call.LocalName, GetTSVer(dataDir, XmlConvert.ToInt32(arg("type"))));
                    case "checkUser.setArgument":
                        return Reply(call.LocalName, SetArgument(dataDir, arg("argument"), arg("qq")));
                    case "tbseoapi.regjcyxlm":
                        return Reply(call.LocalName, Regjcyxlm(dataDir, arg("itemId")));
                    case "connectSEO.Ck_IfZll":
                        return Reply(call.LocalName, CkIfZll(dataDir, arg("userName")));
                    case "connectSEO.GetBbPlan":
                        return Reply(call.LocalName, GetBbPlan(dataDir, arg("bbNum")));
                    case "connectSEO.GetJrPlanList":
                        return Reply(call.LocalName, GetJrPlanList(dataDir, arg("userId")));
                    case "connectSEO.GetJrBbList":
                        return Reply(call.LocalName, GetJrBbList(dataDir, arg("userId")));
                    case "connectSEO.JrZll":
                        return Reply(call.LocalName, JrZll(dataDir, XmlConvert.ToInt32(arg("inPlan")), arg("bbNum"),
                            XmlConvert.ToInt32(arg("groupPlanId")), XmlConvert.ToDateTime(arg("yhTime"), XmlDateTimeSerializationMode.Local)));
                    case "connectSEO.Paichu":
                        return Reply(call.LocalName, Paichu(dataDir, arg("bbNum")));
                    default:
                        return Fault("soap:Client", "Server did not recognize the value of HTTP Header SOAPAction: " + ServiceNs + call.LocalName + ".");
                }
            }
        }

        private static string ReadText(string dataDir, string file)
        {
            return File.ReadAllText(Path.Combine(dataDir, file), Encoding.UTF8).Trim();
        }

        /// <summary>The notices of one type, newest first: column 1 is the text.</summary>
        private static DataSet GetTSVer(string dataDir, int type)
        {
            DataTable table = new DataTable("Table");
            table.Columns.Add("ts_id", typeof(int));
            table.Columns.Add("ts_content", typeof(string));
            table.Columns.Add("ts_time", typeof(string));
            foreach (Dictionary<string, string> n in TsvFile.Read(Path.Combine(dataDir, "maker/notices.tsv"))
                .Where(n => n["type"] == type.ToString(CultureInfo.InvariantCulture))
                .OrderByDescending(n => int.Parse(n["id"])))
            {
                table.Rows.Add(int.Parse(n["id"]), n["content"], n["time"]);
            }
            return WithTable(table);
        }

        /// <summary>Stores one piece of feedback and answers its record number.</summary>
        private static int SetArgument(string dataDir, string argument, string qq)
        {
            string path = Path.Combine(dataDir, "maker/feedback.tsv");
            List<Dictionary<string, string>> rows = TsvFile.Read(path);
            int id = rows.Count == 0 ? 1 : rows.Max(r => int.Parse(r["id"])) + 1;
            rows.Add(new Dictionary<string, string> { { "id", id.ToString() }, { "time", DateTime.Now.ToString(TimeFormat) }, { "qq", qq }, { "content", argument } });
            TsvFile.Write(path, new[] { "id", "time", "qq", "content" }, rows);
            return id;
        }

        /// <summary>The item's preferred category from the item data, "" for an unknown item.</summary>
        private static string Regjcyxlm(string dataDir, string itemId)
        {
            Dictionary<string, string> item = FindItem(dataDir, itemId);
            return item == null ? "" : item["category"];
        }

        /// <summary>The user's subscription id, 0 when the user has no paid subscription.</summary>
        private static int CkIfZll(string dataDir, string userName)
        {
            Dictionary<string, string> s = TsvFile.Read(Path.Combine(dataDir, "zll/subscribers.tsv"))
                .FirstOrDefault(r => r["userName"] == userName);
            return s == null ? 0 : int.Parse(s["userId"]);
        }

        /// <summary>"planId&amp;*&amp;planName" of the plan the item is in, "" when it is in none.</summary>
        private static string GetBbPlan(string dataDir, string bbNum)
        {
            Dictionary<string, string> entry = PlanItems(dataDir).FirstOrDefault(r => r["itemId"] == bbNum && r["state"] != "0");
            Dictionary<string, string> plan = entry == null ? null : Plans(dataDir).FirstOrDefault(p => p["pn_id"] == entry["pn_id"]);
            return plan == null ? "" : plan["pn_id"] + "&*&" + plan["pn_Name"];
        }

        private static DataSet GetJrPlanList(string dataDir, string userId)
        {
            DataTable table = new DataTable("Table");
            table.Columns.Add("pn_id", typeof(int));
            table.Columns.Add("pn_Name", typeof(string));
            foreach (Dictionary<string, string> p in Plans(dataDir).Where(p => p["userId"] == userId))
            {
                table.Rows.Add(int.Parse(p["pn_id"]), p["pn_Name"]);
            }
            return WithTable(table);
        }

        /// <summary>The items in the user's plans; li_Yhstate 0 excluded, 1 waiting, 2 optimised (its new time has passed).</summary>
        private static DataSet GetJrBbList(string dataDir, string userId)
        {
            DataTable table = new DataTable("Table");
            foreach (string c in new[] { "li_bbnum", "li_bbTitle", "li_bbPicurl", "oldTime", "newTime" })
            {
                table.Columns.Add(c, typeof(string));
            }
            table.Columns.Add("li_Yhstate", typeof(int));
            HashSet<string> plans = new HashSet<string>(Plans(dataDir).Where(p => p["userId"] == userId).Select(p => p["pn_id"]));
            foreach (Dictionary<string, string> e in PlanItems(dataDir).Where(r => plans.Contains(r["pn_id"])))
            {
                Dictionary<string, string> item = FindItem(dataDir, e["itemId"]);
                int state = int.Parse(e["state"]);
                DateTime newTime;
                if (state == 1 && DateTime.TryParse(e["newTime"], CultureInfo.InvariantCulture, DateTimeStyles.None, out newTime) && newTime <= DateTime.Now)
                {
                    state = 2;
                }
                table.Rows.Add(e["itemId"], item == null ? "" : item["title"], item == null ? "" : item["pic"], e["oldTime"], e["newTime"], state);
            }
            return WithTable(table);
        }

        /// <summary>
        /// Puts an item into a plan with a new listing time. inPlan 0: into plan groupPlanId (the item is added or
        /// moved); inPlan 1: the item is already in a plan, which keeps it unless groupPlanId names another.
        /// Answers 1, or 0 when the plan or (for inPlan 1) the item's entry is missing.
        /// </summary>
        private static int JrZll(string dataDir, int inPlan, string bbNum, int groupPlanId, DateTime yhTime)
        {
            List<Dictionary<string, string>> entries = PlanItems(dataDir);
            Dictionary<string, string> entry = entries.FirstOrDefault(r => r["itemId"] == bbNum);
            bool planKnown = Plans(dataDir).Any(p => p["pn_id"] == groupPlanId.ToString());
            if ((inPlan == 1 && entry == null) || ((inPlan == 0 || groupPlanId > 0) && !planKnown))
            {
                return 0;
            }
            if (entry == null)
            {
                Dictionary<string, string> item = FindItem(dataDir, bbNum);
                entry = new Dictionary<string, string> { { "itemId", bbNum }, { "oldTime", item == null ? "" : item["listTime"] } };
                entries.Add(entry);
            }
            else if (entry["newTime"] != "")
            {
                entry["oldTime"] = entry["newTime"];
            }
            if (groupPlanId > 0)
            {
                entry["pn_id"] = groupPlanId.ToString();
            }
            entry["newTime"] = yhTime.ToString(TimeFormat);
            entry["state"] = "1";
            SavePlanItems(dataDir, entries);
            return 1;
        }

        /// <summary>Takes the item out of its plan's optimisation (state 0); 1 done, 0 when it was not in one.</summary>
        private static int Paichu(string dataDir, string bbNum)
        {
            List<Dictionary<string, string>> entries = PlanItems(dataDir);
            Dictionary<string, string> entry = entries.FirstOrDefault(r => r["itemId"] == bbNum && r["state"] != "0");
            if (entry == null)
            {
                return 0;
            }
            entry["state"] = "0";
            SavePlanItems(dataDir, entries);
            return 1;
        }

        private static List<Dictionary<string, string>> Plans(string dataDir)
        {
            return TsvFile.Read(Path.Combine(dataDir, "zll/plans.tsv"));
        }

        private static List<Dictionary<string, string>> PlanItems(string dataDir)
        {
            return TsvFile.Read(Path.Combine(dataDir, "zll/planitems.tsv"));
        }

        private static void SavePlanItems(string dataDir, List<Dictionary<string, string>> entries)
        {
            TsvFile.Write(Path.Combine(dataDir, "zll/planitems.tsv"), new[] { "itemId", "pn_id", "oldTime", "newTime", "state" }, entries);
        }

        private static Dictionary<string, string> FindItem(string dataDir, string itemId)
        {
            return TsvFile.Read(Path.Combine(dataDir, "items.tsv")).FirstOrDefault(r => r["id"] == itemId);
        }

        private static DataSet WithTable(DataTable table)
        {
            DataSet ds = new DataSet("NewDataSet");
            ds.Tables.Add(table);
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>The SOAP 1.1 response envelope of a document/literal wrapped method.</summary>
        private static HttpResponse Reply(string method, object result)
        {
            return Envelope(w =>
            {
                w.WriteStartElement(method + "Response", ServiceNs);
                w.WriteStartElement(method + "Result", ServiceNs);
                DataSet ds = result as DataSet;
                if (ds != null)
                {
                    ds.WriteXmlSchema(w);
                    ds.WriteXml(w, XmlWriteMode.DiffGram);
                }
                else
                {
                    w.WriteString(Convert.ToString(result, CultureInfo.InvariantCulture));
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }, 200);
        }

        private static HttpResponse Fault(string code, string message)
        {
            return Envelope(w =>
            {
                w.WriteStartElement("soap", "Fault", SoapNs);
                w.WriteElementString("faultcode", code);
                w.WriteElementString("faultstring", message);
                w.WriteEndElement();
            }, 500);
        }

        private static HttpResponse Envelope(Action<XmlWriter> body, int status)
        {
            MemoryStream buffer = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNs);
                body(w);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            return HttpResponse.Bytes(status, "text/xml; charset=utf-8", buffer.ToArray());
        }
    }
}
