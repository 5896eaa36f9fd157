/*
 * Finds the help-video link for a software id. It matches sVideoCat against the id as text and
 * returns sVideoUrl, or sCustom5 when that is empty, or a fixed help-site address when no row
 * matches.
 */
using System.Collections.Generic;

using System.Linq;

using MySql.Data.MySqlClient;

using DataCollect.Helper;
using ixnotia.Util;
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
    public class VideoBLL : MySql_BaseBLL<VideoModel>
    {
        public string GetHelpVideo(int nSoftId)
        {
            string strWhere = @"sVideoCat=@sVideoCat";
            List<MySqlParameter> parList = new List<MySqlParameter>();
            // The id is compared as text, so nSoftId 12 matches rows where sVideoCat is "12".
            parList.Add(new MySqlParameter("sVideoCat", nSoftId.ToString()));
            string cols = ColListHelper.GetSelectCols<VideoModel>();
            var videoObj = this.GetModel(cols, strWhere, parList.ToArray());
            if (videoObj != null)
            {
                if (videoObj.sVideoUrl.IsTrue())
                {
                    return videoObj.sVideoUrl;
                }
                else
                {
                    // sCustom5 is returned without checking whether it is empty too.
                    return videoObj.sCustom5;
                }
            }
            return "http://www.softhelp.example/";
        }
    }
}
