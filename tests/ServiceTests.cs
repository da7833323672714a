// The maker's web services as the program calls them: each call goes through the program's client proxy (its address
// taken from TaobaoSEO/App.config, port moved to this test's stand-in) to the stand-in server (stubs/StandIn),
// which answers from its own copy of the data folder.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test runs on its own data copy, so files changed by one test (version, refresh,
    /// feedback, subscriptions) are not seen by another.
    /// </summary>
    public class ServiceTests : IDisposable
    {
        private readonly string dataDir;
        private readonly StandIn.HttpServer server;

        public ServiceTests()
        {
            this.dataDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            StandInData.CopyTo(this.dataDir);
            this.server = new StandIn.HttpServer(0, this.dataDir);
            this.server.Start();
        }

        public void Dispose()
        {
            this.server.Stop();
            Directory.Delete(this.dataDir, true);
        }

        [Fact]
        public void Update_GetVerNumerSEO_answers_the_published_version()
        {
            TaobaoSEO.update.Update update = Point(new TaobaoSEO.update.Update(), "TaobaoSEO_update_Update");
            Assert.Equal("1.0.0", update.GetVerNumerSEO());
            // The server reads the file on each call, so the new version is answered without a
            // restart.
            File.WriteAllText(Path.Combine(this.dataDir, "maker", "version.txt"), "1.0.1\n");
            Assert.Equal("1.0.1", update.GetVerNumerSEO());
        }

        [Fact]
        public void Update_GetRefNumberSEO_answers_the_refresh_number()
        {
            TaobaoSEO.update.Update update = Point(new TaobaoSEO.update.Update(), "TaobaoSEO_update_Update");
            Assert.Equal("1", update.GetRefNumberSEO());
            // The file is read per call here too.
            File.WriteAllText(Path.Combine(this.dataDir, "maker", "refresh.txt"), "7");
            Assert.Equal("7", update.GetRefNumberSEO());
        }

        [Fact]
        public void CheckUser_getTSVer_answers_the_newest_notice_in_row0_column1()
        {
            TaobaoSEO.checkUser.Service udd = Point(new TaobaoSEO.checkUser.Service(), "TaobaoSEO_checkUser_Service");
            DataSet ds = udd.getTSVer(1);
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            Assert.Equal("新版本已发布：修正了宝贝上下架时间的计算。", ds.Tables[0].Rows[0][1].ToString());
            Assert.Equal("其他产品的公告。", udd.getTSVer(2).Tables[0].Rows[0][1].ToString());
        }

        [Fact]
        public void CheckUser_getTSVer_falls_back_to_the_second_address_when_the_first_is_dead()
        {
            // As RadForm1.CheckVersionAsync: the first address fails, the same call goes to checkUser1.
            TaobaoSEO.checkUser.Service udd = Point(new TaobaoSEO.checkUser.Service(), "TaobaoSEO_checkUser_Service");
            TaobaoSEO.checkUser1.Service udd1 = Point(new TaobaoSEO.checkUser1.Service(), "TaobaoSEO_checkUser1_Service");
            // Only the port changes, to one that nothing listens on. The refused connection comes
            // back as a WebException.
            udd.Url = new UriBuilder(udd.Url) { Port = DeadPort() }.Uri.ToString();
            bool firstFailed = false;
            DataSet ds = null;
            try
            {
                ds = udd.getTSVer(1);
            }
            catch (WebException)
            {
                firstFailed = true;
                ds = udd1.getTSVer(1);
            }
            Assert.True(firstFailed);
            Assert.Equal("新版本已发布：修正了宝贝上下架时间的计算。", ds.Tables[0].Rows[0][1].ToString());
        }

        [Fact]
        public void CheckUser_setArgument_stores_the_feedback_and_answers_its_record_number()
        {
            TaobaoSEO.checkUser.Service sv = Point(new TaobaoSEO.checkUser.Service(), "TaobaoSEO_checkUser_Service");
            // Record numbers start at 1 and count up. Tabs and newlines in the text are stored as
            // \t and \n, so each record stays on one line.
            Assert.Equal(1, sv.setArgument("希望增加导出功能\t第二行\n结束", "12345"));
            Assert.Equal(2, sv.setArgument("第二条意见", "67890"));
            string[] lines = File.ReadAllLines(Path.Combine(this.dataDir, "maker", "feedback.tsv"));
            // A header line plus the two records.
            Assert.Equal(3, lines.Length);
            Assert.EndsWith("\t12345\t希望增加导出功能\\t第二行\\n结束", lines[1]);
            Assert.StartsWith("2\t", lines[2]);
        }

        [Fact]
        public void Tbseoapi_regjcyxlm_answers_the_items_preferred_category()
        {
            TaobaoSEO.tbseoapi.tbseoapi seoApi = Point(new TaobaoSEO.tbseoapi.tbseoapi(), "TaobaoSEO_tbseoapi_tbseoapi");
            Assert.Equal("女装/女士精品>>休闲裤", seoApi.regjcyxlm("520000000002"));
            // An unknown item gives an empty string, not an error.
            Assert.Equal("", seoApi.regjcyxlm("1"));
        }

        [Fact]
        public void ConnectSEO_Ck_IfZll_answers_not_subscribed_by_default()
        {
            TaobaoSEO.connectSEO.ConnectSEO connection = Point(new TaobaoSEO.connectSEO.ConnectSEO(), "TaobaoSEO_connectSEO_ConnectSEO");
            // Zero or less means not subscribed.
            Assert.True(connection.Ck_IfZll("testshop") <= 0);
        }

        [Fact]
        public void ConnectSEO_Ck_IfZll_answers_the_subscription_id_once_the_test_has_subscribed_the_user()
        {
            TaobaoSEO.connectSEO.ConnectSEO connection = Point(new TaobaoSEO.connectSEO.ConnectSEO(), "TaobaoSEO_connectSEO_ConnectSEO");
            // Subscribe replaces the whole file, so only this one user is subscribed.
            Subscribe("testshop", 1);
            Assert.Equal(1, connection.Ck_IfZll("testshop"));
            Assert.True(connection.Ck_IfZll("othershop") <= 0);
        }

        [Fact]
        public void ConnectSEO_GetBbPlan_answers_the_items_plan_or_empty()
        {
            TaobaoSEO.connectSEO.ConnectSEO connection = Point(new TaobaoSEO.connectSEO.ConnectSEO(), "TaobaoSEO_connectSEO_ConnectSEO");
            Assert.Equal("11&*&女装上新计划", connection.GetBbPlan(520000000001L));
            Assert.Equal("", connection.GetBbPlan(520000000002L));
        }

        [Fact]
        public void ConnectSEO_GetJrPlanList_lists_the_users_plans()
        {
            TaobaoSEO.connectSEO.ConnectSEO connection = Point(new TaobaoSEO.connectSEO.ConnectSEO(), "TaobaoSEO_connectSEO_ConnectSEO");
            DataTable plans = connection.GetJrPlanList(1).Tables[0];
            Assert.Equal(new[] { "11", "12" }, plans.Rows.Cast<DataRow>().Select(r => r["pn_id"].ToString()).ToArray());
            Assert.Equal("夜间引流计划", plans.Rows[1]["pn_Name"].ToString());
            Assert.Equal(0, connection.GetJrPlanList(3).Tables[0].Rows.Count);
        }

        [Fact]
        public void ConnectSEO_GetJrBbList_lists_the_items_in_the_users_plans()
        {
            TaobaoSEO.connectSEO.ConnectSEO connection = Point(new TaobaoSEO.connectSEO.ConnectSEO(), "TaobaoSEO_connectSEO_ConnectSEO");
            DataTable items = connection.GetJrBbList(1).Tables[0];
            Assert.Equal(1, items.Rows.Count);
            DataRow row = items.Rows[0];
            Assert.Equal("520000000001", row["li_bbnum"].ToString());
            Assert.Equal("2024新款韩版宽松纯棉短袖T恤女", row["li_bbTitle"].ToString());
            Assert.Equal("http://img.taobao.com/bao/uploaded/i1/520000000001.jpg", row["li_bbPicurl"].ToString());
            Assert.Equal("2024-03-04 20:15:00", row["oldTime"].ToString());
            Assert.Equal("2024-03-11 20:30:00", row["newTime"].ToString());
            // State 2 means the new time has passed. State 1 comes after JrZll with a future time,
            // and state 0 after Paichu.
            Assert.Equal("2", row["li_Yhstate"].ToString()); // its new time has passed
        }

        [Fact]
        public void ConnectSEO_JrZll_adds_the_item_to_the_plan_and_changes_its_time()
        {
            TaobaoSEO.connectSEO.ConnectSEO connection = Point(new TaobaoSEO.connectSEO.ConnectSEO(), "TaobaoSEO_connectSEO_ConnectSEO");
            // Three days ahead at 21:00, so the new time is in the future and the state is 1.
            DateTime when = DateTime.Now.AddDays(3).Date.AddHours(21);
            Assert.Equal(1, connection.JrZll(0, 520000000002L, 12, when));
            Assert.Equal("12&*&夜间引流计划", connection.GetBbPlan(520000000002L));
            DataRow added = connection.GetJrBbList(1).Tables[0].Rows.Cast<DataRow>().Single(r => r["li_bbnum"].ToString() == "520000000002");
            Assert.Equal("2024-03-05 21:30:00", added["oldTime"].ToString());
            Assert.Equal(when.ToString("yyyy-MM-dd HH:mm:ss"), added["newTime"].ToString());
            Assert.Equal("1", added["li_Yhstate"].ToString());

            // A time change (inPlan 1, plan 0) keeps the plan.
            Assert.Equal(1, connection.JrZll(1, 520000000002L, 0, when.AddHours(1)));
            Assert.Equal("12&*&夜间引流计划", connection.GetBbPlan(520000000002L));
            // An unknown plan, or a time change for an item in no plan, fails.
            Assert.Equal(0, connection.JrZll(0, 520000000004L, 99, when));
            Assert.Equal(0, connection.JrZll(1, 520000000004L, 0, when));
        }

        [Fact]
        public void ConnectSEO_Paichu_takes_the_item_out_of_its_plan()
        {
            TaobaoSEO.connectSEO.ConnectSEO connection = Point(new TaobaoSEO.connectSEO.ConnectSEO(), "TaobaoSEO_connectSEO_ConnectSEO");
            Assert.Equal(1, connection.Paichu(520000000001L));
            Assert.Equal("", connection.GetBbPlan(520000000001L));
            Assert.Equal("0", connection.GetJrBbList(1).Tables[0].Rows[0]["li_Yhstate"].ToString());
            // The item is no longer in a plan, so a second removal answers 0.
            Assert.Equal(0, connection.Paichu(520000000001L));
        }

        /// <summary>Sets the proxy's address to the config file's address for key, on this test's stand-in port.</summary>
        private T Point<T>(T proxy, string key) where T : SoapHttpClientProtocol
        {
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(StandInData.RepoDir(), "TaobaoSEO", "App.config"));
            // The key is put into the XPath as it is, so it must not contain a single quote.
            XmlElement add = (XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
            Assert.NotNull(add);
            // Host and path come from the config. Only the port is replaced.
            proxy.Url = new UriBuilder(add.GetAttribute("value")) { Port = this.server.Port }.Uri.ToString();
            return proxy;
        }

        /// <summary>What a test's own call does to subscribe a user: it writes the subscription file of its data copy.</summary>
        private void Subscribe(string userName, int userId)
        {
            // UTF8Encoding(false) writes no byte order mark, so the header starts with exactly
            // "userName".
            File.WriteAllText(Path.Combine(this.dataDir, "zll", "subscribers.tsv"), "userName\tuserId\n" + userName + "\t" + userId + "\n", new UTF8Encoding(false));
        }

        private static int DeadPort()
        {
            // Port 0 takes a free port. Stopping the listener frees it again, so a connection to
            // it is refused unless something else claims it first.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
