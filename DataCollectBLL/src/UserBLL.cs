/*
 * Validates client logins against trial codes and paid licenses and records the outcome. Both
 * login entry points first refuse blacklisted clients. They then route on the license text: values
 * starting with "test" take the trial check and all others the license check. A check either
 * throws ThrowFieldObject with a message, usually after adding an error log row, or writes a login
 * log row, sets the end of the usable period and returns true.
 */
using System;
using DataCollect.DAL;
using DataCollect.Models;
using ixnotia.Util;
using Cross.Models;
using alvonor;
using Newtonsoft.Json.Linq;

namespace DataCollect.BLL
{
    public class UserBLL : MySql_BaseBLL<LicenseModel>
    {
        /// <summary>
        /// One data-access object for each table the login checks touch, created with each UserBLL
        /// instance.
        /// </summary>
        DataCollect.DAL.ProductDAL _productDAL = new ProductDAL();
        DataCollect.DAL.TrialDAL _trialDAL = new TrialDAL();
        DataCollect.DAL.TryUserDAL _tryUserDAL = new TryUserDAL();
        DataCollect.DAL.LoginLogDAL _loginLogDAL = new DataCollect.DAL.LoginLogDAL();
        DataCollect.DAL.ErrorLogDAL _errorLogDAL = new DataCollect.DAL.ErrorLogDAL();
        DataCollect.DAL.LicenseDAL _licenseDAL = new DataCollect.DAL.LicenseDAL();
        DataCollect.DAL.BindDAL _bindDAL = new DataCollect.DAL.BindDAL();
        DataCollect.DAL.BaderDAL _baderDAL = new BaderDAL();


        /// <summary>
        /// 2024-03-15废弃此方法。但不能删除，因为下载站的旧版本
        /// </summary>
        /// <param name="licenseClientModel"></param>
        /// <returns></returns>
        [Obsolete("2024-03-15废弃此方法。但不能删除，因为下载站的旧版本")]
        public bool DoLogin(LicenseModel licenseClientModel)
        {
            // A blacklisted client is logged with the reason, while the exception carries only a
            // generic failure message.
            if (_baderDAL.IsBader(licenseClientModel).IsTrue())
            {
                _errorLogDAL.AddErrorLog("破坏者禁止登录", licenseClientModel, "黑名单，破解者禁止试用登录!");
                throw new ixnotia.Util.ThrowFieldObject("登录失败!");
            }
            string strEndVip = "";

            // The prefix test is case-sensitive: test001 takes the trial path, TEST001 the license
            // path. The end time filled in by either check is not returned on this path.
            if (licenseClientModel.sLicense.StartsWith("test").IsTrue())
            {
                return this._CheckTestLogin(licenseClientModel, ref strEndVip);
            }
            else
            {
                return this._CheckVipLogin(licenseClientModel, ref strEndVip);
            }

        }

        /// <summary>
        /// Login keyed by interface version: only nIfcVersion 20240315 is accepted, and any other
        /// value throws. On success strOutJson holds a JSON object whose sEndVip is the end time
        /// set by the chosen check.
        /// </summary>
        public bool DoLogin_20240315(int nIfcVersion, LicenseModel licenseClientModel, string strInJson, ref string strOutJson)
        {
            if (_baderDAL.IsBader(licenseClientModel).IsTrue())
            {
                _errorLogDAL.AddErrorLog("破坏者禁止登录", licenseClientModel, "黑名单，破解者禁止试用登录!");
                throw new ixnotia.Util.ThrowFieldObject("登录失败!");
            }
            bool ret = false;
            string strEndVip = string.Empty;
            JObject jsInData = new JObject();
            if (strInJson.IsTrue())
            {
                //由于旧的没有传
                JObject jsInObj = strInJson.ReadStr();
            }
            JObject jsOutObj = new JObject();
            //远程调用
            if (nIfcVersion == 20240315)
            {
                if (licenseClientModel.sLicense.StartsWith("test").IsTrue())
                {
                    ret = this._CheckTestLogin(licenseClientModel, ref strEndVip);
                    jsOutObj["sEndVip"] = strEndVip;
                }
                else
                {
                    ret = this._CheckVipLogin(licenseClientModel, ref strEndVip);
                    jsOutObj["sEndVip"] = strEndVip;
                }
            }
            else
            {
                throw new ThrowFieldObject($"登录时不能识别的nVersion=${nIfcVersion}!");
            }

            // strOutJson is assigned only when no exception was thrown, so after a failure the
            // caller keeps its previous value.
            strOutJson = JsonHelper.Dumps(jsOutObj);
            return ret;
        }

        /// <summary>
        /// Returns a trial license only when the product exists and its nAutoLic flag is 1, and an
        /// empty string otherwise. The header cookies are copied onto each helper BLL before it is
        /// used.
        /// </summary>
        public string AutoGetTryLicense(int nSoftId)
        {
            Product2024BLL productBLL = new Product2024BLL();
            productBLL.SetHeadCookies(this.HeaderCookies);
            var productModel = productBLL.GetProduct(nSoftId);
            if (productModel != null && productModel.nAutoLic == 1)//自动试用授权开关
            {
                AutoLicenseBLL autoLicenseBLL = new AutoLicenseBLL();
                autoLicenseBLL.SetHeadCookies(this.HeaderCookies);
                return autoLicenseBLL.GetTryLicense(nSoftId);
            }
            else
            {
                return "";
            }
        }
        private bool _CheckTestLogin(LicenseModel licenseClientModel, ref string strEndVip)
        {
            string strError = string.Empty;
            string strMsg = string.Empty;
            // A trial login needs a positive product id and a non-empty MAC.
            if (licenseClientModel.nSoftId <= 0 || licenseClientModel.sMacId.IsFalse())
            {
                throw new ixnotia.Util.ThrowFieldObject("参数错误!");
            }

            ProductModel product = _productDAL.GetProduct(licenseClientModel.nSoftId);
            if (product == null)
            {
                throw new ixnotia.Util.ThrowFieldObject("参数错误，不存在这个软件产品!");
            }

            TrialModel trialModel = _trialDAL.GetTrailModel(licenseClientModel.sLicense);
            if (trialModel == null)
            {
                strMsg = "试用码不存在！";
                _errorLogDAL.AddErrorLog("试用登录", licenseClientModel, strMsg);
                throw new ixnotia.Util.ThrowFieldObject(strMsg);
            }

            string strStartTime = trialModel.sStartTime;
            string strEndTime = trialModel.sEndTime;

            // An empty start time means the code has not been used yet. SetUsableTimeRange then
            // sets its range, and this call skips the code's expiry check. Otherwise the code's
            // sEndTime must not have passed.
            if (strStartTime.IsFalse())
            {
                //设置试用码开始和结束时间
                _trialDAL.SetUsableTimeRange(trialModel);
            }
            else
            {
                //试用码截止时间判断
                DateTime dtProductEndDay = DateTime.Parse(trialModel.sEndTime);
                // CompareTo > 0 means now is after the end time, so a login at exactly the end
                // time still passes.
                if (DateTime.Now.CompareTo(dtProductEndDay) > 0)
                {
                    strMsg = "此试用码已经过期失效，请联系客服微信重新获取！";
                    _errorLogDAL.AddErrorLog("试用登录", licenseClientModel, strMsg);
                    throw new ixnotia.Util.ThrowFieldObject(strMsg);
                }
            }

            // Trial users are keyed by product, MAC and computer name, not by trial code, so a new
            // machine with the same code starts its own trial period.
            TryUserModel tryUserModel = _tryUserDAL.GetTryUserObj(licenseClientModel.nSoftId, licenseClientModel.sMacId, licenseClientModel.sComputerName);
            if (tryUserModel != null)
            {
                // Status -1 blocks the user. The error log stores the real reason while the
                // exception only says the login failed.
                if (tryUserModel.nStatus == -1)
                {
                    strMsg = "帐号已被禁止登录！";
                    _errorLogDAL.AddErrorLog("试用登录", licenseClientModel, strMsg);
                    throw new ixnotia.Util.ThrowFieldObject("登录失败!");
                }

                DateTime tryUserEndTime = DateTime.Parse(tryUserModel.sEndTime);
                if (DateTime.Now.CompareTo(tryUserEndTime) > 0)
                {
                    strMsg = "试用期已经结束，请联系购买正版！";
                    _errorLogDAL.AddErrorLog("试用登录", licenseClientModel, strMsg);
                    throw new ixnotia.Util.ThrowFieldObject(strMsg);
                }
                // An existing trial keeps its stored end time, which is not extended here.
                strEndVip = tryUserModel.sEndTime;
            }
            else
            {
                //执行添加
                TryUserModel tryUserAddModel = new TryUserModel();
                ModelHelper.ConvertModel<LicenseModel, TryUserModel>(licenseClientModel, tryUserAddModel);

                // 确定试用期
                int nTryHours = 1;
                // The trial length in hours comes from product.sTryLenth, defaulting to 1 when it
                // does not parse. Zero or negative values also fall back to 1. For example "24"
                // gives a 24-hour trial, and "abc" or "0" gives one hour.
                int nTryLenth = product.sTryLenth.TryParseInt32(1);
                if (nTryLenth > 0) { nTryHours = nTryLenth; }

                tryUserAddModel.sStartTime = DateTime.Now.GetDateTimeStringEx();
                tryUserAddModel.sEndTime = DateTime.Now.AddHours(nTryHours).GetDateTimeStringEx();
                tryUserAddModel.nStatus = 1;

                #region 更新使用者信息

                string strInsertCols = ColListHelper.GetInsertCols<TryUserModel>();
                _tryUserDAL.Add(tryUserAddModel, strInsertCols);

                #endregion

                strEndVip = tryUserAddModel.sEndTime;
            }

            //添加登录日志
            _loginLogDAL.AddLoginLog(licenseClientModel);

            // Reaching this point means every trial check passed and a login log row was written.
            return true;

        }

        private bool _CheckVipLogin(LicenseModel licenseClientModel, ref string strEndVip)
        {
            string strError = string.Empty;
            string strMsg = string.Empty;
            string strSql = string.Empty;

            //查询授权码
            LicenseModel model = _licenseDAL.GetLicense(licenseClientModel.nSoftId, licenseClientModel.sLicense);
            // The license must exist for this product id and license text, otherwise the login is
            // logged and refused.
            if (model == null)
            {
                strMsg = "注册码不合法, 不存在于官方注册码列表中!";
                _errorLogDAL.AddErrorLog("登录", licenseClientModel, strMsg);
                throw new ixnotia.Util.ThrowFieldObject(strMsg);
            }

            //update授权码状态; 开始截至授权的时间
            //判断授权码是否已经使用
            if (model.nUsed == 0)
            {
                //执行授权码使用的信息的更新
                model.nUsed = 1;
                // First use activates the license: its period starts now and runs nDays days, so
                // nDays 30 ends thirty days after this login.
                model.nStatus = 1;
                model.sStartVip = DateTime.Now.GetDateTimeStringEx();
                model.sEndVip = DateTime.Now.AddDays(model.nDays).GetDateTimeStringEx();

                //将用户传来的信息存储到users表里
                ModelHelper.ConvertModel<LicenseModel, LicenseModel>(licenseClientModel, model, "sEmail,sIp,sPosition,sMacId,sDevInfo,sComputerName");
                // Only the listed columns are written, so the client values copied just above are
                // saved together with the activation fields.
                strSql = "nUsed,nStatus,sStartVip,sEndVip,sEmail,sIp,sPosition,sMacId,sDevInfo,sComputerName";
                _licenseDAL.Update(model, strSql);



                //执行绑定 
                BindModel bindModel = new BindModel();
                // First use also creates the initial binding for the client's machine. This branch
                // checks neither nDevNum nor expiry, because the period was just started.
                ModelHelper.ConvertModel<LicenseModel, BindModel>(licenseClientModel, bindModel);
                strSql = ColListHelper.GetInsertCols<BindModel>();
                _bindDAL.Add(bindModel, strSql, ERetunType.Obj);
            }
            else
            {
                // The stored email is filled only when it is empty, so an existing one is never
                // overwritten.
                if (licenseClientModel.sEmail.IsTrue() && model.sEmail.IsFalse())
                {
                    model.sEmail = licenseClientModel.sEmail;
                    _licenseDAL.SaveEmail(model);
                }

                // An unbound MAC for this license needs a new binding. Once the bound count
                // reaches nDevNum, the machine is still accepted if a binding matches its computer
                // name and setup time, and it gets an extra binding marked as a possible second
                // network adapter. Otherwise the login fails. For example, nDevNum 2 with two
                // bindings and an unmatched machine throws.
                if (licenseClientModel.sMacId.IsTrue() && _bindDAL.GetBindObj(licenseClientModel.nSoftId, licenseClientModel.sLicense, licenseClientModel.sMacId) == null)
                {
                    if (_bindDAL.GetBindedCount(licenseClientModel.nSoftId, licenseClientModel.sLicense) >= model.nDevNum)
                    {
                        //最大设备号为nDevNum
                        if (_bindDAL.GetBindObj(licenseClientModel.nSoftId, licenseClientModel.sLicense, licenseClientModel.sComputerName, licenseClientModel.sSetupTime) != null)
                        {
                            //添加一台
                            BindModel bindModel = new BindModel();
                            ModelHelper.ConvertModel<LicenseModel, BindModel>(licenseClientModel, bindModel);
                            bindModel.sRemark = "可能是多网卡, 加1台";
                            strSql = ColListHelper.GetInsertCols<BindModel>();
                            _bindDAL.Add(bindModel, strSql, ERetunType.Obj);
                        }
                        else
                        {
                            strMsg = $@"当前运行机器与软件绑定机器不一致, 请在已授权的机器上运行! _nDevNum={model.nDevNum}";
                            _errorLogDAL.AddErrorLog("登录", licenseClientModel, strMsg);
                            throw new ixnotia.Util.ThrowFieldObject(strMsg);
                        }


                    }
                    else
                    {
                        // Below the device limit, any new MAC is bound directly.
                        BindModel bindModel = new BindModel();
                        ModelHelper.ConvertModel<LicenseModel, BindModel>(licenseClientModel, bindModel);
                        strSql = ColListHelper.GetInsertCols<BindModel>();
                        _bindDAL.Add(bindModel, strSql, ERetunType.Obj);
                    }

                }
                //判断授权码过期
                DateTime dtEndVip = DateTime.Parse(model.sEndVip);
                // Expiry is checked only for licenses already in use, and a time equal to sEndVip
                // still counts as valid.
                DateTime now = DateTime.Now;
                //当前时间比授权截至时间在前，即没有过期做登录处理
                if (now.CompareTo(dtEndVip) <= 0)
                {
                    ;
                }
                else
                {
                    //过期
                    strMsg = "'授权期在[" + model.sEndVip + "已经结束，请联系购买正版或续费！";
                    _errorLogDAL.AddErrorLog("登录", licenseClientModel, strMsg);
                    throw new ixnotia.Util.ThrowFieldObject(strMsg);
                }

            }

            /******************* 更新登录时间 **********************/
            //VIP的用户更新客户端信息（方便远程协助）
            strSql = @"sBranchName,sVersion,sNumId,sMacId,sDevInfo,sComputerName,nProcessId,sWinProcs,sLocalIp,sDirectory,sSetupTime,sBootTime";
            // Every successful license login, first or repeat, copies the client's runtime details
            // onto the license row. The second column list adds sUpdateTime, which is set here
            // rather than copied from the client.
            ModelHelper.ConvertModel<LicenseModel, LicenseModel>(licenseClientModel, model, strSql);
            model.sUpdateTime = DateTimeEx.GetCurrTime();
            strSql = @"sBranchName,sVersion,sNumId,sMacId,sDevInfo,sComputerName,nProcessId,sWinProcs,sLocalIp,sDirectory,sSetupTime,sBootTime,sUpdateTime";
            _licenseDAL.Update(model, strSql);
            _loginLogDAL.AddLoginLog(licenseClientModel);

            // strEndVip reports the stored end of the license period to the caller.
            strEndVip = model.sEndVip;

            return true;
        }

    }

}
