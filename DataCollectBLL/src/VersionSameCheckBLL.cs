/*
 * Checks a published-software record's version against three sources. The first is a share-link
 * page, read through an HTML-getter service. The second is the software's website detail page. The
 * third is the current version in the 2024 product table. The results and the check time are
 * written onto the same model, which is returned, and CheckList repeats this for each item in
 * order. A per-instance dictionary keyed by share URL lets later lookups of the same link skip the
 * service call. The website parser can hand share links to the same share-link parser, so it uses
 * that cache too.
 */
using System.Collections.Generic;

using System;

using MySql.Data.MySqlClient;

using DataCollect.Helper;
using DataCollect.DAL;
using DataCollect.Models;

using alvonor;
using static bstlib.EQQGroup;
using static bstlib.XzqhtkDmInfo;
using static bstlib.Xzqhmc;
using bstlib;

using ixnotia.Util;

using Newtonsoft.Json;

using ixnotia.Http;
using bstparse;

using Newtonsoft.Json.Linq;

namespace DataCollect.BLL
{
    public class VersionSameCheckBLL : MySql_BaseBLL<Base_X_BLL>
    {
        /// <summary>
        /// 执行版本检查，返回填充了检查结果的模型
        /// </summary>
        /// <param name="pubModel"></param>
        /// <returns></returns>
        public SoftPublishedModel Check(SoftPublishedModel pubModel)
        {
            return this._DoCheckVersion(pubModel);
        }

        /// <summary>
        /// The returned list holds the same objects that were passed in, now updated, in their
        /// original order.
        /// </summary>
        public List<SoftPublishedModel> CheckList(List<SoftPublishedModel> pubModelList)
        {
            List<SoftPublishedModel> retList = new List<SoftPublishedModel>();

            foreach (var pubModelObj in pubModelList)
            {
                retList.Add(Check(pubModelObj));
            }
            return retList;
        }

        /// <summary>
        /// 执行检查
        /// </summary>
        private SoftPublishedModel _DoCheckVersion(SoftPublishedModel pubModel)
        {
            // sDownUrl1 is preferred over sDownUrl2. If neither contains the share host, the empty
            // string is what gets parsed.
            string strDownloadUrl = "";
            if (pubModel.sDownUrl1.ExistSubStr("share.feijipan.com").IsTrue())
            {
                strDownloadUrl = pubModel.sDownUrl1;
            }
            else if (pubModel.sDownUrl2.ExistSubStr("share.feijipan.com").IsTrue())
            {
                strDownloadUrl = pubModel.sDownUrl2;
            }

            string strVersionField = pubModel.sVersion;
            string strFJPVersion = this._parseVersionFJP(strDownloadUrl);
            // The cache is written here and nowhere else, and only when both the share URL and the
            // record's own version field are non-empty.
            if (strDownloadUrl.IsTrue()
                && strVersionField.IsTrue())
            {
                this._versionCache[strDownloadUrl] = strFJPVersion;
            }

            string strWebDetailVersion = this._parseVersionWebsite(pubModel.sWebDetail);

            DebugInfo.WriteYellow($"strVersionField: {strVersionField}");
            DebugInfo.WriteYellow($"strFJPVersion: {strFJPVersion}");
            DebugInfo.WriteYellow($"strWebDetailVersion: {strWebDetailVersion}");
            pubModel.sLastCheckTime = DateTimeEx.GetCurrTime();
            pubModel.sVersionFJP = strFJPVersion;
            pubModel.sVersionWebsite = strWebDetailVersion;

            var p2024BLL = new Product2024BLL();
            p2024BLL.SetHeadCookies(this.HeaderCookies);
            // When no product row exists, sVersionOnLine keeps whatever value the model arrived
            // with, and a red release message is logged.
            var p2024Obj = p2024BLL.GetProduct(pubModel.nSoftId);
            if (p2024Obj != null)
            {
                pubModel.sVersionOnLine = p2024Obj.sCurVer;
            }
            else
            {
                ReleaseInfo.WriteRed($"nSoftId={pubModel.nSoftId}, p2024Obj=null!");
            }
            return pubModel;
        }

        /// <summary>
        /// Entries are never removed or expired, so they last as long as this instance.
        /// </summary>
        private Dictionary<string, string> _versionCache = new Dictionary<string, string>();


        /// <summary>
        /// Parse 二级地址版本信息
        /// </summary>
        /// <param name="strReqUrl"></param>
        /// <returns></returns>
        public string _parseVersionFJP(string strReqUrl)
        {
            // A cached entry is returned as is, even an empty version string, without contacting
            // the service.
            if (this._versionCache.ContainsKey(strReqUrl))
            {
                return this._versionCache[strReqUrl];
            }

            // The HTMLGETTER_URL environment variable overrides the local default service address.
            string getHtmlUrl = System.Environment.GetEnvironmentVariable("HTMLGETTER_URL") ?? "http://localhost:88/ServerRoot/DynamicHtmlBLL_Service/GetHtml";
            var reqArgObj = new
            {
                sReqUrl = strReqUrl,
            };
            string strPostData = Newtonsoft.Json.JsonConvert.SerializeObject(reqArgObj); //序列化

            //防止过程中断，所以发起2次
            string strResponse = string.Empty;
            // At most two attempts are made. A retry happens only when the trimmed response is
            // empty or equals the timeout text; any other response, including an error body, ends
            // the loop.
            for (int reqCnt = 0; reqCnt < 2; reqCnt++)
            {
                int timeOut = 30;
                var httpItem = new HttpItem
                {
                    URL = getHtmlUrl,//URL
                    Method = "POST",//可选项 GET POST
                    Timeout = timeOut * 1000,//连接超时时间     可选项默认为100000
                    UserAgent = UserAgentConf.GetRandomUA(),
                    PostData = strPostData,
                    PostDataType = PostDataType.String,
                    ContentType = "application/json", //可选 "application/json", "application/x-www-form-urlencoded; charset=UTF-8"
                };
                strResponse = RequestEx.DoCommReq(httpItem.URL, httpItem).Html.Trim();
                ReleaseInfo.WriteGreen($"====(来自HtmlGetter的响应 begin)================================================================");
                ReleaseInfo.WriteGreen($"{strResponse}");
                ReleaseInfo.WriteGreen($"====(来自HtmlGetter的响应 end)==================================================================");
                if (strResponse == "" || strResponse == "操作超时") { continue; }

                else { break; }
            }
            // The service reply is JSON whose GetHtmlResult field is itself a JSON string, so it
            // is parsed twice.
            var retJobj = JsonHelper.StrToJObject(
                JsonHelper.StrToJObject(strResponse)
                .GetStringValue("GetHtmlResult"))
                ;

            if (retJobj.ContainsKey("sSoftFileName").IsTrue())
            {
                // The version is the text between "<word>Setup_" and ".exe" in the file name; for
                // example, "FooSetup_2.1.0.exe" gives "2.1.0".
                return ixnotia.Util.RegexEx.Group(retJobj.GetStringValue("sSoftFileName"), @"(?:\w+?Setup_)(?P<sVersion>.*?)(?:\.exe)", "sVersion");
            }
            return "";
        }

        /// <summary>
        /// Parse 网站详情地址版本信息
        /// </summary>
        /// <param name="strDetailUrl"></param>
        /// <returns></returns>
        private string _parseVersionWebsite(string strDetailUrl)
        {
            string strRetVersion = "";
            var htmlNode = bstparse.Scrapy.Selector(ixnotia.Http.RequestEx.Get(strDetailUrl, 3, 10).Html);

            //获取设置下载地址所在节点
            string downUrl = "";
            // The CSS selector for the download link is chosen by matching the detail URL against
            // known site names. For other sites downUrl stays empty, so the parse below has
            // nothing to match.
            if (strDetailUrl.ExistSubStr("talvevexsoft").IsTrue())
            {
                var downLinkNode = htmlNode.css_single(".info_sprite.sprite-cloud_download>a");
                downUrl = downLinkNode.GetAttribute("href");
            }
            else if (strDetailUrl.ExistSubStr("syrivosoft").IsTrue()
                || strDetailUrl.ExistSubStr("velnezo").IsTrue())
            {
                var downLinkNode = htmlNode.css_single(".download");
                downUrl = downLinkNode.GetAttribute("href");
            }
            // Share links are resolved through the share-link parser and its cache. Other links
            // are parsed for the version directly from the installer file name in the href.
            if(downUrl.ExistSubStr("share.feijipan.com").IsTrue())
            {
                strRetVersion = _parseVersionFJP(downUrl);
            }
            else
            {
                strRetVersion = ixnotia.Util.RegexEx.Group(downUrl, @"(?:\w+?Setup_)(?P<sVersion>.*?)(?:\.exe)", "sVersion");
            }


            return strRetVersion;
        }
    }//class
}//namespace
