/*
 * Handles an app's online-upgrade version check. It confirms the product exists, loads its record,
 * compares the client's version string with the product's current version, and returns Same or
 * NewVer, logging each step to the debug output. The caller's header cookies are passed to the
 * shared ProductDAL field before any lookup.
 */
using bstlib;
using ixnotia.Util;

using alvonor;

using Cross.Models;
using DataCollect.Helper;
using DataCollect.Models;
using DataCollect.DAL;

namespace Cross.BLL
{
    public class AppVerNegoBLL : MySql_BaseBLL<VerNegoModel>
    {
        private ProductDAL _productDAL = new ProductDAL();

        /// <summary>
        /// 在线升级请求
        /// </summary>
        /// <param name="verNego"></param>
        /// <param name="bAndroid"></param>
        /// <param name="retProdModel"></param>
        /// <returns></returns>
        public EVerNegoResult AppVerNegoReq(VerNegoModel verNego, bool bAndroid,out ProductModel retProdModel)
        {
            _productDAL.SetHeadCookies(this.HeaderCookies);
            // A missing product stops the request with an exception, so no result code is
            // returned.
            if (_productDAL.ExistProduct(verNego.nSoftId).IsFalse())
            {
                throw new ThrowFieldObject("产品不存在!");
            }

            retProdModel = _productDAL.GetProduct(verNego.nSoftId);
            var clientVer = new bstlib.SoftVersion(verNego.sClientVer);
            var serverVer = new bstlib.SoftVersion(retProdModel.sCurVer);

            DebugInfo.WriteYellow($"clientVer: {clientVer.ToVersionStr()}");
            DebugInfo.WriteYellow($"serverVer: {serverVer.ToVersionStr()}");

            int nResult = SoftVersion.Compare(clientVer, serverVer);
            DebugInfo.WriteYellow($"nResult: {nResult}");

            // A positive comparison result, where the client is ahead of the server, matches
            // neither branch and so also reports Same.
            EVerNegoResult bRetCode = EVerNegoResult.Same;
            if (nResult == 0)
            {
                bRetCode = EVerNegoResult.Same;
                DebugInfo.WriteYellow("客户端与服务端版本一致");
            }
            else if (nResult < 0)
            {
                bRetCode = EVerNegoResult.NewVer; //有新版本
                DebugInfo.WriteYellow("客户端版本<服务端版本,(即：服务端有新版本)");
            }
            return bRetCode;
        }


    }
}
