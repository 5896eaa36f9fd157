/*
 * Runs the self-upgrade version check in two forms: an older one backed by ProductDAL and a 2024
 * one backed by Product2024DAL. Both follow the same path. Each confirms the product exists, fills
 * in a default download address if it is missing, and compares the client and server versions.
 * Each then writes the server version back onto the request, copies the request into a
 * LicenseModel and asks BaderRuleBLL for a rule. A "nostart" rule overrides the comparison with
 * Invalid. The two private helpers build the default addresses; only the 2024 one also derives a
 * setup-installer address.
 */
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
using Cross.Models;

namespace DataCollect.BLL
{
    public class VerNegoBLL : MySql_BaseBLL<VerNegoModel>
    {

        /// <summary>
        /// 自在线升级请求
        /// </summary>
        /// <param name="verNego"></param>
        /// <param name="retProdModel"></param>
        /// <returns></returns>
        [System.Obsolete("自2024-05-22不再推荐使用此接口")]
        public bstlib.EVerNegoResult VerNegoReq(VerNegoModel verNego, out ProductModel retProdModel)
        {
            // Each call creates its own DAL and gives it the caller's header cookies before
            // querying.
            var productDal = new ProductDAL();
            productDal.SetHeadCookies(this.HeaderCookies);
            if (productDal.ExistProduct(verNego.nSoftId).IsFalse())
            {
                throw new ixnotia.Util.ThrowFieldObject("产品不存在!");
            }
            retProdModel = productDal.GetProduct(verNego.nSoftId);
            // The default address is filled in before retProdModel reaches the caller, so the
            // returned product has a download link even when the stored one is empty.
            _AutoDownUrlIfNeed(ref retProdModel);
            var clientVer = new bstlib.SoftVersion(verNego.sClientVer);
            var serverVer = new bstlib.SoftVersion(retProdModel.sCurVer);
            int nResult = bstlib.SoftVersion.Compare(clientVer, serverVer);
            // The server version is recorded on the request object, which the caller still holds,
            // and this happens before the request is copied into the license model below.
            verNego.sServerVer = serverVer.ToVersionStr();

            // Only a negative comparison gives NewVer; equal or client-ahead versions stay Same.
            EVerNegoResult bRetCode = EVerNegoResult.Same;
            if (nResult == 0)
            {
                bRetCode = EVerNegoResult.Same;
            }
            else if (nResult < 0)
            {
                bRetCode = EVerNegoResult.NewVer;
            }

            LicenseModel licenseObj = new LicenseModel();
            ixnotia.Util.ModelHelper.ConvertModel<VerNegoModel, LicenseModel>(verNego, licenseObj);
            var baderRuleBll = new BaderRuleBLL();
            baderRuleBll.SetHeadCookies(this.HeaderCookies);
            // The rule result is checked after the version comparison, so a matching rule replaces
            // any earlier result. The comparison ignores case, so "NoStart" also matches.
            var baderRuleModel = baderRuleBll.DoDoctorReq(licenseObj);
            if (baderRuleModel != null
                && baderRuleModel.sValue.ToUpper() == "nostart".ToUpper())
            {
                bRetCode = EVerNegoResult.Invalid;
            }
            return bRetCode;
        }

        /// <summary>
        /// 自在线升级请求(2024接口)
        /// </summary>
        /// <param name="verNego"></param>
        /// <param name="retProdModel"></param>
        /// <returns></returns>
        public bstlib.EVerNegoResult VerNegoReq_2024(VerNegoModel verNego, out Product2024Model retProdModel)
        {

            var productDal = new Product2024DAL();
            productDal.SetHeadCookies(this.HeaderCookies);
            if (productDal.ExistProduct(verNego.nSoftId).IsFalse())
            {
                throw new ixnotia.Util.ThrowFieldObject("产品不存在!");
            }
            retProdModel = productDal.GetProduct(verNego.nSoftId);
            // Unlike the older variant, this helper fills both the download address and the
            // setup-installer address.
            _AutoDownUrlIfNeed_2024(ref retProdModel);
            var clientVer = new bstlib.SoftVersion(verNego.sClientVer);
            var serverVer = new bstlib.SoftVersion(retProdModel.sCurVer);
            int nResult = bstlib.SoftVersion.Compare(clientVer, serverVer);
            verNego.sServerVer = serverVer.ToVersionStr();

            EVerNegoResult bRetCode = EVerNegoResult.Same;
            if (nResult == 0)
            {
                bRetCode = EVerNegoResult.Same;
            }
            else if (nResult < 0)
            {
                bRetCode = EVerNegoResult.NewVer;
            }

            LicenseModel licenseObj = new LicenseModel();
            ixnotia.Util.ModelHelper.ConvertModel<VerNegoModel, LicenseModel>(verNego, licenseObj);
            var baderRuleBll = new BaderRuleBLL();
            baderRuleBll.SetHeadCookies(this.HeaderCookies);
            var baderRuleModel = baderRuleBll.DoDoctorReq(licenseObj);
            if (baderRuleModel != null
                && baderRuleModel.sValue.ToUpper() == "nostart".ToUpper())
            {
                bRetCode = EVerNegoResult.Invalid;
            }
            return bRetCode;
        }

        /// <summary>
        /// 自动生成下载地址
        /// </summary>
        /// <param name="refProductObj"></param>
        private void _AutoDownUrlIfNeed_2024(ref Product2024Model refProductObj)
        {
            // Example of the default address: nSoftId 7, sAppName "Foo" and sCurVer "1.2" give
            // "007_Foo/Foo_1.2.zip" under the fixed base. PadLeft(3) only pads, so 1234 stays
            // "1234".
            if (refProductObj.sDownUrl.IsFalse())
            {
                string strSoftId = refProductObj.nSoftId.ToString().PadLeft(3, '0');
                string appName = refProductObj.sAppName;
                string version = refProductObj.sCurVer;
                string relPath = $@"{strSoftId}_{appName}/{appName}_{version}.zip";
                string oss_bucket = @"http://downloads.example/";
                refProductObj.sDownUrl = $@"{oss_bucket}{relPath}";
            }

            // The setup address comes from the download address. The name before "App_V" becomes
            // name plus "Setup", and every ".zip" becomes ".exe". If no name is captured, the
            // address is kept and only the extension changes.
            if (refProductObj.sSetupUrl.IsFalse())
            {
                //从下载地址模式到setup下载地址模式替换：应用名换成 应用名Setup； .zip 换成 .exe
                string strAppName = ixnotia.Util.RegexEx.Group(refProductObj.sDownUrl, @"(?:/)(?P<sMain>\w+)(?:App_V)", "sMain");
                string strSetupUrl_1 = string.IsNullOrEmpty(strAppName) ? refProductObj.sDownUrl : refProductObj.sDownUrl.ReplaceByRegex($"{strAppName}", $"{strAppName}Setup");
                refProductObj.sSetupUrl = strSetupUrl_1.Replace(".zip", ".exe");
            }
        }

        /// <summary>
        /// Fills only the download address, using the same
        /// "&lt;id&gt;_&lt;app&gt;/&lt;app&gt;_&lt;version&gt;.zip" pattern; the older product
        /// model gets no setup address here.
        /// </summary>
        private void _AutoDownUrlIfNeed(ref ProductModel refProductObj)
        {
            if (refProductObj.sDownUrl.IsFalse())
            {
                string strSoftId = refProductObj.nSoftId.ToString().PadLeft(3, '0');
                string appName = refProductObj.sAppName;
                string version = refProductObj.sCurVer;
                string relPath = $@"{strSoftId}_{appName}/{appName}_{version}.zip";
                string oss_bucket = @"http://downloads.example/";
                refProductObj.sDownUrl = $@"{oss_bucket}{relPath}";
            }
        }
    }
}
