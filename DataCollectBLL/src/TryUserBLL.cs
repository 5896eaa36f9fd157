/*
 * Extends a trial by one hour based on an error log entry. AddTryTime reads the log row and takes
 * the MAC and computer name from its extended message. It finds the matching trial user, moves its
 * end time to one hour from now, and appends a note with the new end time to the log's message.
 */
using ixnotia.Util;
using alvonor;
using Cross.Models;
using DataCollect.DAL;
using DataCollect.Models;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using System;

namespace DataCollect.BLL
{
    public class TryUserBLL : MySql_BaseBLL<TryUserModel>
    {
        DataCollect.DAL.TryUserDAL _tryUserDAL = new TryUserDAL();
        DataCollect.DAL.ErrorLogDAL _errorLogDAL = new ErrorLogDAL();

        public bool AddTryTime(int nLogId)
        {
            string strCols = ColListHelper.GetSelectCols<ErrorLogModel>();
            ErrorLogModel logModel = _errorLogDAL.GetModelById(nLogId, strCols);
            if (logModel == null)
            {
                return false;
            }
            int nSoftId = logModel.nSoftId;
            string strMsgEx = logModel.sErrorMsgEx;
            // sMacId is the text after "sMacId:" up to the next comma. sComputerName is the text
            // after "sComputerName:" up to a closing bracket at the end of the message.
            string sMacId = RegexEx.Group(strMsgEx, @"(?:sMacId:)(?P<sMacId>[^,]*?)(?:,)", "sMacId");
            string sComputerName = RegexEx.Group(strMsgEx, @"(?:sComputerName:)(?P<sComputerName>[^,]*?)(?:\]$)", "sComputerName");

            TryUserModel model = _tryUserDAL.GetTryUserObj(nSoftId, sMacId, sComputerName);
            if (model != null)
            {
                //  延展1个小时
                int nAddHour = 1;

                model.sEndTime = DateTime.Now.AddHours(nAddHour).GetDateTimeStringEx();
                this.Update(model, "sEndTime");

                logModel.sErrorMsg += " 【已延期到" + model.sEndTime + "】";
                new ErrorLogDAL().Update(logModel, "sErrorMsg");
            }
            // Returns true whenever the log row exists, even when no trial user matched and
            // nothing changed.
            return true;
        }


    }


}
