// Stands in for the web service that hosted DataCollectBLL: reads the connection setting (BACKEND_MYSQL),
// creates each BLL with its HeaderCookies and runs the job named on the command line, printing the result.
using System;
using System.Linq;
using alvonor;
using Back.Models;
using Cross.BLL;
using Cross.Models;
using DataCollect.BLL;
using DataCollect.Models;
using ixnotia.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

static class Program
{
    const string Usage = @"usage: DataCollectBLL-example <job> [args]
  login <nSoftId> <code> <mac> <pc> [setupTime]   licence login (API 20240315; ""test..."" = trial code)
  autolic <nSoftId>                               auto trial licence
  addtrytime <errorLogId>                         extend the trial named in an error log by 1 h
  store <nSoftId> <mac> <pc> <numId>              store licence (key from stock, trial reset, log)
  vernego|vernego2024|appvernego <nSoftId> <clientVer> [mac]   version negotiation
  vernegolog <nSoftId> <clientVer> <serverVer> <mac>
  notice [errors] | stat <days> | video <nSoftId> | xian <city> | product2024 <nSoftId>
  cookies | addcookie <cookie> | mac <mac> | macadd <mac> | report|collectreport <nSoftId> <mac> <text>
  versioncheck <nSoftId> <version> <downUrl1> <downUrl2> <webDetailUrl>   (renderer URL: env HTMLGETTER_URL)";

    /// <summary>
    /// Set once in Main before any job runs. Every BLL built by Bll&lt;T&gt; gets this same
    /// instance, so all of them use the one connection string.
    /// </summary>
    static SHeaderCookies _cookies;

    /// <summary>
    /// Builds a BLL by reflection and passes it the shared cookies through its public
    /// SetHeadCookies method. If T has no such method, GetMethod returns null and the Invoke call
    /// throws NullReferenceException. Calling this before Main sets _cookies would pass null.
    /// </summary>
    static T Bll<T>() where T : new()
    {
        var bll = new T();
        typeof(T).GetMethod("SetHeadCookies").Invoke(bll, new object[] { _cookies });
        return bll;
    }

    static int Main(string[] args)
    {
        // The environment variable wins; otherwise a local default is used. The same string goes
        // to the static MySqlHelperEx setting and to the cookies, so the raw helpers and the BLLs
        // reach one database.
        string conn = Environment.GetEnvironmentVariable("BACKEND_MYSQL")
            ?? "Server=127.0.0.1;Port=3306;Database=backend;Uid=backend;Pwd=backend;SslMode=None;CharSet=utf8mb4";
        MySqlHelperEx.ConnectStr = conn;
        _cookies = new SHeaderCookies { ConnectStr = conn };
        if (args.Length == 0) { Console.WriteLine(Usage); return 1; }
        try
        {
            // Whatever Run returns (an anonymous object, a model, a bool or the usage text) is
            // serialized as indented JSON. Only ThrowFieldObject is caught, giving exit code 2.
            // Any other exception, such as int.Parse on a bad number, ends the program unhandled.
            Console.WriteLine(JsonConvert.SerializeObject(Run(args[0], args.Skip(1).ToArray()), Formatting.Indented));
            return 0;
        }
        catch (ThrowFieldObject ex) { Console.WriteLine("refused: " + ex.Message); return 2; }
    }

    static object Run(string job, string[] a)
    {
        // These local helpers read the positional arguments. Id parses the first one and throws if
        // it is missing or not a number. Arg returns an empty string for an absent optional
        // argument instead of throwing.
        int Id() => int.Parse(a[0]);
        string Arg(int i) => a.Length > i ? a[i] : "";
        // Shared by the three negotiation jobs. The MAC is optional and becomes empty when it is
        // not given.
        VerNegoModel Nego() => new VerNegoModel { nSoftId = Id(), sClientVer = Arg(1), sMacId = Arg(2) };
        switch (job)
        {
            case "login":
                var client = new LicenseModel { nSoftId = Id(), sLicense = a[1], sMacId = a[2], sComputerName = a[3], sSetupTime = Arg(4) };
                string outJson = "";
                // outJson is filled through ref and then parsed as an object, so if it stays
                // empty, JObject.Parse throws.
                bool ok = Bll<UserBLL>().DoLogin_20240315(20240315, client, "", ref outJson);
                return new { ok, result = JObject.Parse(outJson) };
            case "autolic": return Bll<UserBLL>().AutoGetTryLicense(Id());
            case "addtrytime": return Bll<TryUserBLL>().AddTryTime(Id());
            case "store":
                var storeBll = Bll<StoreLicenseBLL>();
                var store = new StoreLicenseModel { nSoftId = Id(), sMacId = a[1], sComputerName = a[2], sNumId = a[3] };
                string err = "";
                // The check fills err through ref. When it refuses, that message becomes the job's
                // result and no licence is fetched or logged.
                if (!storeBll.CanGetLicense(store, ref err)) return err;
                string license = storeBll.TryGetLicense(store, ref err);
                return new { license, logged = storeBll.AddStoreLog(store) };
            case "vernego":
                var nego = Nego();
                var res = Bll<VerNegoBLL>().VerNegoReq(nego, out ProductModel product);
                // nego.sServerVer is read after the call, so it prints whatever value the model
                // holds once VerNegoReq returns.
                return new { result = res.ToString(), nego.sServerVer, product };
            case "vernego2024":
                var res24 = Bll<VerNegoBLL>().VerNegoReq_2024(Nego(), out Product2024Model product24);
                return new { result = res24.ToString(), product = product24 };
            case "appvernego":
                var resApp = Bll<AppVerNegoBLL>().AppVerNegoReq(Nego(), false, out ProductModel productApp);
                return new { result = resApp.ToString(), product = productApp };
            case "vernegolog":
                return Bll<VerNegoLogBLL>().AddLog(new VerNegoLogModel { nSoftId = Id(), sClientVer = a[1], sServerVer = a[2], sMacId = a[3] });
            // Any first argument other than "errors", including none at all, passes false.
            case "notice": return Bll<NoticeLogBLL>().GetNoticeLogList(Arg(0) == "errors");
            case "stat":
                var stat = Bll<StatBLL>();
                // Both counts come back as JSON text. They are parsed into arrays so they
                // serialize as nested JSON rather than as quoted strings.
                return new { tryUsers = JArray.Parse(stat.GetTryUserCountLastXDays(Id())), vipLogins = JArray.Parse(stat.GetVipLoginCountLastXDays(Id())) };
            case "video": return Bll<VideoBLL>().GetHelpVideo(Id());
            case "xian": return Bll<XianDataBLL>().GetXianNameListOfCity(a[0]);
            case "product2024": return Bll<Product2024BLL>().GetProduct(Id());
            case "cookies": return Bll<BaiduCookieBLL>().GetCookieList();
            case "addcookie": return Bll<BaiduCookieBLL>().AddCookie(new BaiduCookieModel { sCookie = a[0] });
            case "mac": return Bll<MacBLL>().IsSelfMobile(a[0]);
            case "macadd": return Bll<MacBLL>().AutoAddIfNotRecord(a[0]);
            case "report": return Bll<ReportBLL>().AddReport(new ReportModel { nSoftId = Id(), sMacId = a[1], sContent = a[2] });
            case "collectreport": return Bll<CollectReportBLL>().AddReport(new CollectReportModel { nSoftId = Id(), sMacId = a[1], sContent = a[2] });
            case "versioncheck":
                return Bll<VersionSameCheckBLL>().Check(new SoftPublishedModel { nSoftId = Id(), sVersion = a[1], sDownUrl1 = a[2], sDownUrl2 = a[3], sWebDetail = a[4] });
            // An unknown job returns the usage text as its result, which is printed as JSON, and
            // the program still exits with 0.
            default: return Usage;
        }
    }
}
