using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using alvonor;
using Back.Models;
using bstlib;
using Cross.BLL;
using Cross.Models;
using DataCollect.BLL;
using DataCollect.Models;
using ixnotia.Util;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests
{
    /// <summary>DataCollectBLL's jobs against MariaDB (schema DataCollectBLL/schema.sql); every test makes its own rows.</summary>
    public class DataCollectTests
    {
        /// <summary>
        /// The environment variable overrides the local default.
        /// </summary>
        static readonly string Conn = Environment.GetEnvironmentVariable("BACKEND_MYSQL")
            ?? "Server=127.0.0.1;Port=3306;Database=backend;Uid=backend;Pwd=backend;SslMode=None;CharSet=utf8mb4";
        static readonly Random Rnd = new Random();
        readonly int S;

        public DataCollectTests()
        {
            MySqlHelperEx.ConnectStr = Conn;
            // Random is not thread-safe, and test classes run in parallel. S is at least 1000000
            // and is unique per test, so S-1 and -S stay clear of other tests' rows, and -S never
            // exists.
            lock (Rnd) S = Rnd.Next(1000000, int.MaxValue);
        }

        static object Sql(string sql, params object[] vals)
        {
            using (var c = new MySqlConnection(Conn))
            {
                c.Open();
                var cmd = new MySqlCommand(sql, c);
                // Values bind in order to @p0, @p1 and so on.
                for (int i = 0; i < vals.Length; i++) cmd.Parameters.AddWithValue("@p" + i, vals[i]);
                // ExecuteScalar gives the first column of the first row; count(*) comes back as a
                // long, hence 1L.
                return cmd.ExecuteScalar();
            }
        }

        static T Bll<T>() where T : new()
        {
            var bll = new T();
            // SetHeadCookies is found by name and handed the test connection string.
            typeof(T).GetMethod("SetHeadCookies").Invoke(bll, new object[] { new SHeaderCookies { ConnectStr = Conn } });
            return bll;
        }

        LicenseModel Client(string code, string mac, string pc = "PC1", string setup = "2024-01-01")
            => new LicenseModel { nSoftId = S, sLicense = code, sMacId = mac, sComputerName = pc, sSetupTime = setup };

        static string Login(LicenseModel m)
        {
            string outJson = "";
            // 20240315 is the interface version; an unknown version such as 1 is refused.
            Assert.True(new UserBLL().DoLogin_20240315(20240315, m, "", ref outJson));
            // sEndVip carries the end time of the granted period.
            return JObject.Parse(outJson)["sEndVip"].ToString();
        }

        // a first login returns the time as written (GetDateTimeStringEx), later ones as read back from the DATETIME column
        static DateTime Time(string s) => DateTime.ParseExact(s, new[] { "yyyy-MM-dd HH:mm:ss", "yyyyMMddHHmmss" }, null, 0);

        /// <summary>
        /// Refusals are thrown as ThrowFieldObject, and the text checked is its message.
        /// </summary>
        static string Refused(Action act) => Assert.Throws<ThrowFieldObject>(act).Message;

        [Fact]
        public void TrialCodeLogin_CreatesTrialUserAndEnforcesItsRules()
        {
            // sTryLenth '2' makes the trial end about 2 hours after the first login.
            Sql("insert into ProductInfo(nSoftId,sSoftName,sCurVer,sTryLenth) values(@p0,'P','1.0','2')", S);
            Sql("insert into Trial(nSoftId,sLicense,nDays) values(@p0,@p1,1)", S, "test" + S);
            var end = Time(Login(Client("test" + S, "M1")));
            Assert.InRange(end, DateTime.Now.AddHours(1.9), DateTime.Now.AddHours(2.1));
            // The first login stamps the trial code's start time.
            Assert.NotNull(Sql("select sStartTime from Trial where sLicense=@p0", "test" + S));
            // A later login on the same machine keeps the same end.
            Assert.Equal(end, Time(Login(Client("test" + S, "M1"))));

            Assert.Contains("试用码不存在", Refused(() => Login(Client("testNone" + S, "M1"))));
            // Once TryUser's end has passed, the login is refused.
            Sql("update TryUser set sEndTime=@p1 where nSoftId=@p0", S, DateTime.Now.AddHours(-1));
            Assert.Contains("试用期已经结束", Refused(() => Login(Client("test" + S, "M1"))));
            Sql("update TryUser set nStatus=-1 where nSoftId=@p0", S);
            // A disabled TryUser gets only the generic failure text.
            Assert.Equal("登录失败!", Refused(() => Login(Client("test" + S, "M1"))));
            Sql("update Trial set sEndTime=@p1 where sLicense=@p0", "test" + S, DateTime.Now.AddDays(-1));
            // An expired trial code refuses even a machine it has never seen.
            Assert.Contains("过期失效", Refused(() => Login(Client("test" + S, "M2"))));
        }

        [Fact]
        public void VipLogin_ActivatesBindsAndRefusesOtherMachinesAndExpiry()
        {
            // Licence codes here start with "20"; trial codes start with "test".
            string code = "20" + S;
            // nDevNum 1 allows one bound machine.
            Sql("insert into License(nSoftId,sLicense,nDays,nDevNum) values(@p0,@p1,30,1)", S, code);
            var end = Time(Login(Client(code, "M1", "PC1", "T1")));
            Assert.InRange(end, DateTime.Now.AddDays(29.9), DateTime.Now.AddDays(30.1));
            // Activation marks the code as used.
            Assert.Equal(1, Convert.ToInt32(Sql("select nUsed from License where sLicense=@p0", code)));
            Login(Client(code, "M1", "PC1", "T1"));
            // A different MAC, PC name and setup time make a different machine.
            Assert.Contains("不一致", Refused(() => Login(Client(code, "M2", "PC2", "T2"))));
            // Same PC name and setup time with a new MAC are accepted, and the MAC is added to
            // Bind.
            Login(Client(code, "M3", "PC1", "T1"));   // second network card of the bound machine
            Assert.Equal("M1,M3", Sql("select group_concat(sMacId order by Id) from Bind where sLicense=@p0", code));
            Sql("update License set sEndVip=@p1 where sLicense=@p0", code, DateTime.Now.AddDays(-1));
            Assert.Contains("授权期", Refused(() => Login(Client(code, "M1", "PC1", "T1"))));
            Assert.Contains("不存在于官方注册码列表", Refused(() => Login(Client("20x" + S, "M1"))));
        }

        [Fact]
        public void Login_RefusesBlacklistedMachineAndUnknownInterfaceVersion()
        {
            Sql("insert into Bader(sMacId) values(@p0)", "BAD" + S);
            Assert.Equal("登录失败!", Refused(() => Login(Client("20" + S, "BAD" + S))));
            // A blacklisted MAC leaves an ErrorLog row whose detail starts with this prefix.
            Assert.Equal(1L, Sql("select count(*) from ErrorLog where nSoftId=@p0 and sErrorMsgEx like '[破坏者禁止登录%'", S));
            string outJson = "";
            Refused(() => new UserBLL().DoLogin_20240315(1, Client("20" + S, "M1"), "", ref outJson));
        }

        [Fact]
        public void AutoGetTryLicense_HandsOutStockedCodeOnlyWhenSwitchedOn()
        {
            // Only product S has nAutoLic switched on; S-1 has a code in stock but must get "".
            Sql("insert into Product2024(nSoftId,nAutoLic) values(@p0,1),(@p1,0)", S, S - 1);
            Sql("insert into Trial(nSoftId,sLicense,nDays) values(@p0,@p1,1),(@p2,@p3,1)", S, "testA" + S, S - 1, "testB" + S);
            Assert.Equal("testA" + S, Bll<UserBLL>().AutoGetTryLicense(S));
            Assert.Equal("", Bll<UserBLL>().AutoGetTryLicense(S - 1));
        }

        [Fact]
        public void AddTryTime_ExtendsTheTrialNamedInAnErrorLog()
        {
            Sql("insert into ProductInfo(nSoftId,sSoftName,sTryLenth) values(@p0,'P','1')", S);
            Sql("insert into Trial(nSoftId,sLicense,nDays) values(@p0,@p1,1)", S, "test" + S);
            // TryUser already ended an hour ago, so the login is refused and an ErrorLog row is
            // written.
            Sql("insert into TryUser(nSoftId,sMacId,sComputerName,sEndTime,nStatus) values(@p0,'M1','PC1',@p1,1)", S, DateTime.Now.AddHours(-1));
            Refused(() => Login(Client("test" + S, "M1")));
            // That log row's Id is what AddTryTime takes.
            int logId = Convert.ToInt32(Sql("select max(Id) from ErrorLog where nSoftId=@p0", S));
            Assert.True(Bll<TryUserBLL>().AddTryTime(logId));
            // The extended trial ends more than 50 minutes from now.
            Assert.True(Time(Login(Client("test" + S, "M1"))) > DateTime.Now.AddMinutes(50));
            Assert.Contains("已延期到", (string)Sql("select sErrorMsg from ErrorLog where Id=@p0", logId));
            // An unknown log Id returns false.
            Assert.False(Bll<TryUserBLL>().AddTryTime(-1));
        }

        [Fact]
        public void StoreLicense_GivesStockedKeyOnceResetsTrialAndLogs()
        {
            Sql("insert into License(nSoftId,sLicense,nDays) values(@p0,@p1,365),(@p0,@p2,365)", S, "20S" + S, "20T" + S);
            Sql("insert into TryUser(nSoftId,sMacId,sComputerName,nStatus) values(@p0,'M1','PC1',1)", S);
            var bll = Bll<StoreLicenseBLL>();
            var store = new StoreLicenseModel { nSoftId = S, sMacId = "M1", sComputerName = "PC1", sNumId = "N" + S };
            string err = "";
            // The first stocked key goes out, and the machine's TryUser rows for this product are
            // removed.
            Assert.Equal("20S" + S, bll.TryGetLicense(store, ref err));
            Assert.Equal(0L, Sql("select count(*) from TryUser where nSoftId=@p0", S));
            Assert.True(bll.AddStoreLog(store));
            Assert.Equal(1L, Sql("select count(*) from StoreLicense where sNumId=@p0", "N" + S));
            // the next order gets the other key, then the stock is empty; a handed-out key activates on its first login
            Assert.Equal("20T" + S, bll.TryGetLicense(new StoreLicenseModel { nSoftId = S, sMacId = "M2", sComputerName = "PC2", sNumId = "N2" + S }, ref err));
            // With the stock empty the result is "".
            Assert.Equal("", bll.TryGetLicense(new StoreLicenseModel { nSoftId = S, sMacId = "M3", sComputerName = "PC3", sNumId = "N3" + S }, ref err));
            // The 365 days count from the first login, not from the hand-out.
            Assert.InRange(Time(Login(Client("20S" + S, "M1"))), DateTime.Now.AddDays(364.9), DateTime.Now.AddDays(365.1));
            Assert.Equal(1, Convert.ToInt32(Sql("select nUsed from License where sLicense=@p0", "20S" + S)));
        }

        [Fact]
        public void VerNegoReq_ComparesVersionsFillsLinkAndObeysNostart()
        {
            Sql("insert into ProductInfo(nSoftId,sSoftName,sCurVer,sAppName) values(@p0,'P','1.2.0','Foo')", S);
            var bll = Bll<VerNegoBLL>();
            // 1.1.9 is older than 1.2.0, so NewVer.
            Assert.Equal(EVerNegoResult.NewVer, bll.VerNegoReq(new VerNegoModel { nSoftId = S, sClientVer = "1.1.9", sMacId = "M1" }, out ProductModel p));
            // S has at least seven digits, so the 000 format adds no padding.
            Assert.EndsWith($"{S:000}_Foo/Foo_1.2.0.zip", p.sDownUrl);
            // "1.2" counts the same as "1.2.0".
            Assert.Equal(EVerNegoResult.Same, bll.VerNegoReq(new VerNegoModel { nSoftId = S, sClientVer = "1.2", sMacId = "M1" }, out p));
            Sql("insert into BaderRule(nSoftId,sMacId,sValue) values(@p0,'M1','NoStart')", S);
            // A NoStart rule applies only to its own MAC; M2 is unaffected.
            Assert.Equal(EVerNegoResult.Invalid, bll.VerNegoReq(new VerNegoModel { nSoftId = S, sClientVer = "1.2", sMacId = "M1" }, out p));
            Assert.Equal(EVerNegoResult.Same, bll.VerNegoReq(new VerNegoModel { nSoftId = S, sClientVer = "1.2", sMacId = "M2" }, out p));
            Assert.Contains("产品不存在", Refused(() => bll.VerNegoReq(new VerNegoModel { nSoftId = -S }, out p)));
        }

        [Fact]
        public void VerNegoReq2024_DerivesDownloadAndSetupLinks()
        {
            Sql("insert into Product2024(nSoftId,sCurVer,sAppName) values(@p0,'2.0','FooApp_V')", S);
            Assert.Equal(EVerNegoResult.NewVer, Bll<VerNegoBLL>().VerNegoReq_2024(new VerNegoModel { nSoftId = S, sClientVer = "1.9" }, out Product2024Model p));
            Assert.EndsWith($"{S:000}_FooApp_V/FooApp_V_2.0.zip", p.sDownUrl);
            // For "FooApp_V" the setup folder becomes "FooSetupApp_V"; for "Foo", which has no
            // "App", it stays "Foo".
            Assert.EndsWith($"{S}_FooSetupApp_V/FooApp_V_2.0.exe", p.sSetupUrl);
            Sql("insert into Product2024(nSoftId,sCurVer,sAppName) values(@p0,'2.0','Foo')", S - 1);
            Bll<VerNegoBLL>().VerNegoReq_2024(new VerNegoModel { nSoftId = S - 1, sClientVer = "1.9" }, out p);
            Assert.EndsWith($"{S - 1}_Foo/Foo_2.0.exe", p.sSetupUrl);
        }

        [Fact]
        public void AppVerNegoReq_ReportsNewerServerVersion()
        {
            Sql("insert into ProductInfo(nSoftId,sSoftName,sCurVer) values(@p0,'P','3.1')", S);
            Assert.Equal(EVerNegoResult.NewVer, Bll<AppVerNegoBLL>().AppVerNegoReq(new VerNegoModel { nSoftId = S, sClientVer = "3.0" }, true, out ProductModel p));
            Assert.Equal(EVerNegoResult.Same, Bll<AppVerNegoBLL>().AppVerNegoReq(new VerNegoModel { nSoftId = S, sClientVer = "3.1" }, false, out p));
        }

        [Fact]
        public void Logs_Reports_Cookies_AreStored()
        {
            Assert.True(Bll<VerNegoLogBLL>().AddLog(new VerNegoLogModel { nSoftId = S, sClientVer = "1", sServerVer = "2", sMacId = "M1" }));
            Assert.True(Bll<ReportBLL>().AddReport(new ReportModel { nSoftId = S, sContent = "r" }));
            Assert.True(Bll<CollectReportBLL>().AddReport(new CollectReportModel { nSoftId = S, sContent = "c" }));
            // One row each across the three tables, 3 in total.
            Assert.Equal(3L, Sql("select (select count(*) from VerNegoLog where nSoftId=@p0)+(select count(*) from Report where nSoftId=@p0)+(select count(*) from CollectReport where nSoftId=@p0)", S));
            var ck = Bll<BaiduCookieBLL>();
            Assert.True(ck.AddCookie(new BaiduCookieModel { sCookie = "ck" + S }));
            Assert.Contains(ck.GetCookieList(), o => o.sCookie == "ck" + S);
        }

        [Fact]
        public void NoticeLog_ListsRecentLoginsAndErrors()
        {
            Sql("insert into ProductInfo(nSoftId,sSoftName,sTryLenth) values(@p0,@p1,'1')", S, "Soft" + S);
            Sql("insert into Trial(nSoftId,sLicense,nDays) values(@p0,@p1,1)", S, "test" + S);
            Login(Client("test" + S, "M1"));
            Refused(() => Login(Client("testNone" + S, "M1")));
            var all = Bll<NoticeLogBLL>().GetNoticeLogList(false).Where(o => o.nSoftId == S).ToList();
            // The successful login and the refused one log types 1 and 2; the filtered list keeps
            // one of them.
            Assert.Equal(new[] { 1, 2 }, all.Select(o => o.nLogType).OrderBy(o => o));
            Assert.All(all, o => Assert.Equal("Soft" + S, o.sSoftName));
            Assert.Single(Bll<NoticeLogBLL>().GetNoticeLogList(true).Where(o => o.nSoftId == S));
        }

        [Fact]
        public void Stat_CountsPerDayWithEmptyDaysFilled()
        {
            // One user today and one two days back.
            Sql("insert into TryUser(nSoftId,nStatus,sInsertTime) values(@p0,1,now()),(@p0,1,now() - interval 2 day)", S);
            var days = JArray.Parse(Bll<StatBLL>().GetTryUserCountLastXDays(5));
            Assert.Equal(5, days.Count);
            // Five days ending today, so index 2 is two days ago; the counts use >= because other
            // tests add rows too.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), (string)days.Last["sDate"]);
            Assert.True((int)days.Last["nCount"] >= 1 && (int)days[2]["nCount"] >= 1);
            Sql("insert into LoginLog(nSoftId,sLicense) values(@p0,'20x')", S);
            var vip = JArray.Parse(Bll<StatBLL>().GetVipLoginCountLastXDays(3));
            Assert.Equal(3, vip.Count);
            Assert.True((int)vip.Last["nCount"] >= 1);
        }

        [Fact]
        public void HelpVideo_FallsBackToCustomFieldThenDefaultPage()
        {
            // sVideoCat holds the product id as text; the second row has no video URL but has
            // sCustom5.
            Sql("insert into Video(sVideoCat,sVideoUrl,sCustom5) values(@p0,'http://v/1',''),(@p1,'','http://c/2')", S.ToString(), (S - 1).ToString());
            Assert.Equal("http://v/1", Bll<VideoBLL>().GetHelpVideo(S));
            Assert.Equal("http://c/2", Bll<VideoBLL>().GetHelpVideo(S - 1));
            // An unknown product falls back to the default page.
            Assert.Equal("http://www.softhelp.example/", Bll<VideoBLL>().GetHelpVideo(-S));
        }

        [Fact]
        public void XianData_ListsCountiesOfCityInIdOrder()
        {
            Sql("insert into XianData(sCityNameStd,sXianName) values(@p0,'A'),(@p0,'B')", "City" + S);
            // Counties come back in Id order.
            Assert.Equal(new[] { "A", "B" }, Bll<XianDataBLL>().GetXianNameListOfCity("City" + S).Select(o => o.sXianName));
        }

        [Fact]
        public void Mac_OnlyEnabledRowsCountAsOwnDevice()
        {
            var bll = Bll<MacBLL>();
            // The row is added but not enabled, so it doesn't count as an own device yet.
            Assert.True(bll.AutoAddIfNotRecord("MAC" + S));
            Assert.False(bll.IsSelfMobile("MAC" + S));
            Sql("update Mac set nStatus=1 where sMacId=@p0", "MAC" + S);
            Assert.True(bll.IsSelfMobile("MAC" + S));
            // A second call on an existing MAC still returns true and adds no duplicate.
            Assert.True(bll.AutoAddIfNotRecord("MAC" + S));
            Assert.Equal(1L, Sql("select count(*) from Mac where sMacId=@p0", "MAC" + S));
            Assert.Contains("MAC" + S, bll.GetList());
        }

        [Fact]
        public void Product2024_GetProductById()
        {
            Sql("insert into Product2024(nSoftId,sCurVer) values(@p0,'5.5')", S);
            Assert.Equal("5.5", Bll<Product2024BLL>().GetProduct(S).sCurVer);
            Assert.Null(Bll<Product2024BLL>().GetProduct(-S));
        }

        [Fact]
        public void VersionSameCheck_ReadsVersionsFromRendererAndDetailPage()
        {
            // The port is taken from S, giving a value in 20000..39999.
            int port = 20000 + S % 20000;
            string root = $"http://127.0.0.1:{port}/";
            var listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    var ctx = listener.GetContext();
                    // POST replies as the renderer, with the file name in a JSON string nested
                    // inside JSON; GET replies as the detail page, whose download link names
                    // 2.1.0.
                    string body = ctx.Request.HttpMethod == "POST"
                        ? "{\"GetHtmlResult\":\"{\\\"sSoftFileName\\\":\\\"FooSetup_2.0.9.exe\\\"}\"}"
                        : $"<html><a class='download' href='{root}FooSetup_2.1.0.exe'>d</a></html>";
                    var bytes = Encoding.UTF8.GetBytes(body);
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                // The renderer address is set for the whole process and points at the local
                // listener.
                Environment.SetEnvironmentVariable("HTMLGETTER_URL", root + "GetHtml");
                Sql("insert into Product2024(nSoftId,sCurVer) values(@p0,'2.1.0')", S);
                var m = Bll<VersionSameCheckBLL>().Check(new SoftPublishedModel { nSoftId = S, sVersion = "2.1.0",
                    sDownUrl1 = root + "share.feijipan.com/x", sWebDetail = root + "syrivosoft/detail" });
                // 2.0.9 comes from the renderer reply, the website's 2.1.0 from the detail page,
                // and the online 2.1.0 from Product2024.
                Assert.Equal(("2.0.9", "2.1.0", "2.1.0"), (m.sVersionFJP, m.sVersionWebsite, m.sVersionOnLine));
            }
            finally { listener.Stop(); }
        }
    }
}
