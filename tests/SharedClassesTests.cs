// The shared own classes of 003 (session store, data holders, comparers, helpers) and the small outside stand-ins
// (WebAgent.HttpWebAgent, Top.Api): one test per rule a job rests on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Records;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;
using userLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test checks one rule that the jobs depend on. The network tests each use their own
    /// one-request local server on a port the OS picks, so no port is shared between tests.
    /// </summary>
    public class SharedClassesTests
    {
        /// <summary>
        /// StringWriter reports UTF-16, so the XML declaration says utf-16. LoadXml and
        /// StringReader accept that because they read a string, not bytes.
        /// </summary>
        private static string Serialize<T>(T value)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, value);
                return writer.ToString();
            }
        }

        private static XmlDocument Load(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        [Fact]
        public void ConversionRateFile_IsReadBackAsZHLNumWithAttributes()
        {
            List<ConversionRate> list = new List<ConversionRate> { new ConversionRate { BBid = "123", BZ = "2.5", SZ = "1.5" } };
            // This query depends on the element being named ZHLNum and on BBid being an attribute
            // rather than a child element. Renaming either breaks readers that query the file this
            // way.
            XmlNode node = Load(Serialize(list)).SelectSingleNode("//ZHLNum[@BBid=\"123\"]");
            Assert.NotNull(node);
            Assert.Equal("2.5", node.Attributes["BZ"].Value);
            Assert.Equal("1.5", node.Attributes["SZ"].Value);
        }

        [Fact]
        public void DwellTimeFile_IsReadBackAsTLdateWithAttributes()
        {
            List<TLdate> list = new List<TLdate> { new TLdate { BBid = "9", dz = "1分2秒", ds = "3秒", dq = "4秒", dzj = "5秒" } };
            XmlNode node = Load(Serialize(list)).SelectSingleNode("//TLdate[@BBid=\"9\"]");
            Assert.Equal(new[] { "1分2秒", "3秒", "4秒", "5秒" },
                new[] { node.Attributes["dz"].Value, node.Attributes["ds"].Value, node.Attributes["dq"].Value, node.Attributes["dzj"].Value });
        }

        [Fact]
        public void CategoryFile_IsReadBackByTheHtmlParserAsInputIdDiv()
        {
            // The category file is read by the HTML parser, not an XML reader. It must therefore
            // come out as input elements carrying id and div as attributes.
            string xml = Serialize(new List<input> { new input { id = "42", div = "女装/连衣裙" } });
            HtmlAgilityPack.HtmlDocument html = new HtmlAgilityPack.HtmlDocument();
            html.LoadHtml(xml);
            var nodes = html.DocumentNode.SelectNodes("//input[@id='42']");
            Assert.NotNull(nodes);
            Assert.Equal("女装/连衣裙", nodes[0].Attributes["div"].Value);
        }

        [Fact]
        public void ShopFile_RoundTripsThroughXmlSerializer()
        {
            dianpuXX shop = new dianpuXX { DPLX = "商城", BBNum = "12", DPID = "77", String_0 = "2014-06-02" };
            dianpuXX back = (dianpuXX)new XmlSerializer(typeof(dianpuXX)).Deserialize(new StringReader(Serialize(shop)));
            Assert.Equal(new[] { "商城", "12", "77", "2014-06-02" }, new[] { back.DPLX, back.BBNum, back.DPID, back.String_0 });
        }

        [Fact]
        public void DateComparer_PutsEarliestListingTimeFirst()
        {
            List<ItemInfo> items = new List<ItemInfo>
            {
                new ItemInfo { BBId = "b", SJdate = "2014-06-03 10:00:00" },
                new ItemInfo { BBId = "a", SJdate = "2014-06-01 09:00:00" },
                new ItemInfo { BBId = "c", SJdate = "2014-06-02 23:59:00" },
            };
            // Sorted ascending by listing time, so the earliest listing ("a", 06-01) comes first
            // and the latest ("b", 06-03) comes last.
            items.Sort(new Comparers.DateComparer());
            Assert.Equal("a,c,b", string.Join(",", items.ConvertAll(i => i.BBId)));
        }

        [Fact]
        public void BaobaiXlComparer_PutsHighestSalesFirstByNumber()
        {
            // XL is a string. Compared as text, "9" would beat "10". The expected order 10, 9, 0
            // shows that the comparer compares the numbers.
            List<baobai> items = new List<baobai> { new baobai { XL = "9", tag = 1 }, new baobai { XL = "10", tag = 2 }, new baobai { XL = "0", tag = 3 } };
            items.Sort(new Comparers.BaobaiXlComparer());
            Assert.Equal("2,1,3", string.Join(",", items.ConvertAll(i => i.tag.ToString())));
        }

        [Fact]
        public void KeywordComparer_PutsMostFrequentWordFirst()
        {
            List<getCommWord> words = new List<getCommWord> { new getCommWord { name = "a", num = 1 }, new getCommWord { name = "b", num = 3 }, new getCommWord { name = "c", num = 2 } };
            words.Sort(new Comparers.KeywordComparer());
            Assert.Equal("b", words[0].name);
        }

        [Fact]
        public void KeywordStat_KeepsEachSortCountApart()
        {
            KeywordStat stat = new KeywordStat();
            stat.SetStatus1Count(1);
            stat.SetStatus2Count(2);
            stat.SetStatus6Count(6);
            // Reading Status9 back on a fresh object and adding 1 gives 1, so a new counter starts
            // at 0. Counters 3, 4, 5, 7 and 8 stay 0, which shows each setter touches only its own
            // count.
            stat.SetStatus9Count(stat.GetStatus9Count() + 1);
            stat.SetTotal(20);
            Assert.Equal(new[] { 1, 2, 0, 0, 0, 6, 0, 0, 1, 20 }, new[]
            {
                stat.GetStatus1Count(), stat.GetStatus2Count(), stat.GetStatus3Count(), stat.GetStatus4Count(), stat.GetStatus5Count(),
                stat.GetStatus6Count(), stat.GetStatus7Count(), stat.GetStatus8Count(), stat.GetStatus9Count(), stat.GetTotal()
            });
        }

        [Fact]
        public void SplitString_JoinsYearMonthDayWithTheSeparator()
        {
            DateTime day = new DateTime(2014, 6, 2, 13, 5, 0);
            Assert.Equal("2014-06-02", SeoCommon.splitString(day, "-"));
            // An empty separator gives the compact yyyyMMdd form. The time of day (13:05) never
            // appears.
            Assert.Equal("20140602", SeoCommon.splitString(day, ""));
        }

        [Fact]
        public void KillTb_MakesOneCsvFieldOfAnyValue()
        {
            Assert.Equal("", TaobaoSEO.UserSession.KillTb(null));
            Assert.Equal("12", TaobaoSEO.UserSession.KillTb(12));
            // The comma and the line break vanish, the inner space stays and the trailing tab is
            // gone. The result can therefore sit in one CSV field. Null gives "".
            Assert.Equal("连衣裙 夏季", TaobaoSEO.UserSession.KillTb("连衣裙,\r\n 夏季\t"));
        }

        [Fact]
        public void ToText_IsNullSafe()
        {
            // DBNull turns into an empty string instead of throwing, so grid cells that were never
            // filled read as "".
            Assert.Equal("", TaobaoSEO.UserSession.ToText(DBNull.Value));
            Assert.Equal("3.5", TaobaoSEO.UserSession.ToText(3.5.ToString()));
        }

        [Fact]
        public void UrlEncode_EncodesUtf8()
        {
            // Each UTF-8 byte becomes a lowercase %xx, so 女 and 装 give three escapes each. A space
            // becomes '+' and '&' becomes %26.
            Assert.Equal("%e5%a5%b3%e8%a3%85+a%26b", TaobaoSEO.UserSession.UrlEncode("女装 a&b"));
        }

        [Fact]
        public void ConvertHelper_BothNamesAreTheLenientConverters()
        {
            // "12a" gives 0, not 12 and not an exception. An unreadable date gives
            // DateTime.MinValue. Both ConvertHelper names behave the same way.
            Assert.Equal(0, YingLuo.Common.ConvertHelper.GetInteger("12a"));
            Assert.Equal(DateTime.MinValue, ZalroLio.Common.ConvertHelper.GetDateTime("not a date"));
            Assert.Equal(7L, YingLuo.Common.ConvertHelper.GetLong("7"));
        }

        [Fact]
        public void BrowserCookie_WithoutABrowserStore_IsEmpty()
        {
            // On Windows the answer depends on the machine's browser, so only other platforms are
            // checked. There, with no store to read, both readers must answer "".
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) return;
            Assert.Equal("", userLib.FullWebBrowserCookie.GetCookieInternal(new Uri("http://s.taobao.com/search"), true));
            Assert.Equal("", UserClassLibrary.GetFullCookie.FullWebBrowserCookie.GetCookieInternal(new Uri("http://s.taobao.com/"), true));
        }

        [Fact]
        public void GetHtml_SendsTheCookieAndDecodes()
        {
            using (OneShotServer server = new OneShotServer("{\"v\":\"流量\"}"))
            {
                // The server sends UTF-8. 流量 survives only if the body is decoded with the
                // encoding passed in.
                string body = TaobaoSEO.UserSession.GetHtml(server.Url + "live?x=1", "sid=abc", Encoding.UTF8);
                Assert.Equal("{\"v\":\"流量\"}", body);
                Assert.Equal("sid=abc", server.Header("cookie"));
            }
        }

        [Fact]
        public void GetHtml_AnswersEmptyOnAFailedRequest()
        {
            // The port has just been released, so the connection is refused. GetHtml must turn
            // that failure into "".
            Assert.Equal("", TaobaoSEO.UserSession.GetHtml("http://127.0.0.1:" + OneShotServer.FreePort() + "/"));
        }

        [Fact]
        public void HttpWebAgent_GetsByDefaultWithCookie()
        {
            using (OneShotServer server = new OneShotServer("ok"))
            {
                WebAgent.HttpWebAgent agent = new WebAgent.HttpWebAgent { Url = server.Url + "a", Cookie = "k=v" };
                // With no Method set, the agent sends a GET. UploadData returns the raw response
                // bytes.
                Assert.Equal("ok", Encoding.UTF8.GetString(agent.UploadData()));
                Assert.Equal("GET", server.Method);
                Assert.Equal("k=v", server.Header("cookie"));
            }
        }

        [Fact]
        public void HttpWebAgent_PostsFormWithHeaderAndTrimmedReferer()
        {
            using (OneShotServer server = new OneShotServer("done"))
            {
                WebAgent.HttpWebAgent agent = new WebAgent.HttpWebAgent
                {
                    Url = server.Url + "post",
                    Method = "POST",
                    Header = "Content-Type:application/x-www-form-urlencoded; charset=UTF-8",
                    PostData = "kw=%E5%A5%B3&n=1",
                    Referer = "\thttp://subway.simba.taobao.com/"
                };
                agent.UploadData();
                Assert.Equal("POST", server.Method);
                Assert.Equal("kw=%E5%A5%B3&n=1", server.Body);
                Assert.Equal("application/x-www-form-urlencoded; charset=UTF-8", server.Header("content-type"));
                Assert.Equal("http://subway.simba.taobao.com/", server.Header("referer"));
            }
        }

        [Fact]
        public void HttpWebAgent_ThrowsOnAFailedRequest()
        {
            WebAgent.HttpWebAgent agent = new WebAgent.HttpWebAgent { Url = "http://127.0.0.1:" + OneShotServer.FreePort() + "/" };
            // Unlike GetHtml, the agent lets the WebException reach the caller.
            Assert.ThrowsAny<WebException>(() => agent.UploadData());
        }

        [Fact]
        public void TopClient_SignsTheRequestAndParsesTheCategories()
        {
            using (OneShotServer server = new OneShotServer("{\"itemcats_get_response\":{\"item_cats\":{\"item_cat\":[{\"cid\":50010850,\"name\":\"连衣裙\"}]}}}"))
            {
                ITopClient client = new DefaultTopClient(server.Url + "router/rest", "key1", "secret1");
                ItemcatsGetResponse rsp = client.Execute(new ItemcatsGetRequest { Fields = "name", Cids = "50010850" });
                Assert.Equal("连衣裙", rsp.ItemCats[0].Name);

                Dictionary<string, string> form = new Dictionary<string, string>();
                foreach (string pair in server.Body.Split('&'))
                {
                    string[] kv = pair.Split('=');
                    // Each pair has exactly one '=' because an '=' inside a value arrives escaped
                    // as %3D.
                    form[kv[0]] = Uri.UnescapeDataString(kv[1]);
                }
                Assert.Equal("taobao.itemcats.get", form["method"]);
                Assert.Equal("50010850", form["cids"]);
                List<string> keys = new List<string>(form.Keys);
                // The sign is rebuilt from the posted form itself, so every parameter the client
                // added takes part. Only sign is left out.
                keys.Remove("sign");
                // Ordinal order, as the signature requires; a culture-aware sort could order keys
                // differently.
                keys.Sort(StringComparer.Ordinal);
                StringBuilder plain = new StringBuilder("secret1");
                foreach (string k in keys) plain.Append(k).Append(form[k]);
                plain.Append("secret1");
                // Plain text is secret + key1 value1 key2 value2 … + secret. BitConverter gives
                // uppercase hex pairs joined by '-', and removing the dashes yields the
                // 32-character uppercase MD5.
                byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(plain.ToString()));
                Assert.Equal(BitConverter.ToString(hash).Replace("-", ""), form["sign"]);
            }
        }

        [Fact]
        public void TopClient_ReadsTheItemsDelistTimeAndCategory()
        {
            using (OneShotServer server = new OneShotServer("{\"item_get_response\":{\"item\":{\"cid\":1623,\"delist_time\":\"2014-06-09 10:00:00\"}}}"))
            {
                // NumIid is a long, and the cid 1623 in the JSON is read back as a long as well.
                ItemGetResponse rsp = new DefaultTopClient(server.Url + "router/rest", "k", "s").Execute(new ItemGetRequest { Fields = "delist_time,cid", NumIid = 38000000001L });
                Assert.Equal(1623L, rsp.Item.Cid);
                Assert.Equal("2014-06-09 10:00:00", rsp.Item.DelistTime);
            }
        }

        /// <summary>A local HTTP server on 127.0.0.1 that answers one request with a fixed body and keeps what it got.</summary>
        private sealed class OneShotServer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the OS pick a free port. Url is built from the port actually bound.
            /// </summary>
            private readonly TcpListener listener;
            private readonly Thread thread;
            private readonly Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            /// <summary>
            /// Method and Body are set before the reply is written, so a caller that has its
            /// response can read them.
            /// </summary>
            public string Method;
            public string Body;

            public OneShotServer(string answer)
            {
                listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
                // A background thread does not keep the test process alive when no request ever
                // arrives.
                thread = new Thread(() => Serve(answer)) { IsBackground = true };
                thread.Start();
            }

            public string Url { get; private set; }

            public string Header(string name)
            {
                // headers is filled on the serving thread, so it is read only after that thread
                // ends or 5 s pass.
                thread.Join(5000);
                string value;
                return headers.TryGetValue(name, out value) ? value : null;
            }

            /// <summary>
            /// The port is free when returned but not reserved. Tests use it to get a refused
            /// connection.
            /// </summary>
            public static int FreePort()
            {
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                return port;
            }

            private void Serve(string answer)
            {
                // If Stop runs while AcceptTcpClient is still waiting, the accept throws
                // SocketException, which ends the thread quietly.
                try
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    {
                        MemoryStream head = new MemoryStream();
                        // The head is read byte by byte so that nothing past the blank line is
                        // consumed. The body is then read by Content-Length. An early end of
                        // stream stops the loop.
                        while (!EndsWithBlankLine(head))
                        {
                            int b = stream.ReadByte();
                            if (b < 0) break;
                            head.WriteByte((byte)b);
                        }
                        string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        Method = lines[0].Split(' ')[0];
                        for (int i = 1; i < lines.Length; i++)
                        {
                            int colon = lines[i].IndexOf(':');
                            // The split is at the first colon, so values holding colons, such as a
                            // Referer URL, stay whole. Lines without a name before the colon are
                            // skipped.
                            if (colon > 0) headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
                        }
                        string length;
                        // Without Content-Length the body counts as empty.
                        int n = headers.TryGetValue("Content-Length", out length) ? int.Parse(length) : 0;
                        byte[] body = new byte[n];
                        int read = 0;
                        // Read may return fewer bytes than asked, so it loops until n bytes arrive
                        // or the stream ends.
                        while (read < n)
                        {
                            int got = stream.Read(body, read, n - read);
                            if (got <= 0) break;
                            read += got;
                        }
                        Body = Encoding.UTF8.GetString(body, 0, read);
                        byte[] payload = Encoding.UTF8.GetBytes(answer);
                        // Content-Length is the UTF-8 byte count, not the character count: 流量 is 2
                        // characters but 6 bytes. Connection: close keeps the client from waiting
                        // to reuse the socket.
                        byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + payload.Length + "\r\nConnection: close\r\n\r\n");
                        stream.Write(reply, 0, reply.Length);
                        stream.Write(payload, 0, payload.Length);
                        stream.Flush();
                    }
                }
                catch (SocketException)
                {
                }
            }

            private static bool EndsWithBlankLine(MemoryStream s)
            {
                // Fewer than 4 bytes cannot hold CRLFCRLF.
                if (s.Length < 4) return false;
                // GetBuffer returns the backing array, which may be longer than the data, so
                // indexes are taken from Length.
                byte[] b = s.GetBuffer();
                long n = s.Length;
                return b[n - 4] == '\r' && b[n - 3] == '\n' && b[n - 2] == '\r' && b[n - 1] == '\n';
            }

            public void Dispose()
            {
                // The serving thread gets up to 5 s to finish its reply before the listener stops.
                // If no request came, Stop then ends the pending accept.
                thread.Join(5000);
                listener.Stop();
            }
        }
    }
}
