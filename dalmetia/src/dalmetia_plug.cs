/*
 * Extension methods that take callbacks for DevExpress button-edit, hypertext-label and text-edit
 * repository items, all with empty bodies, plus SkinConfig, which fills a Newtonsoft JArray once.
 * SkinConfig's static constructor runs before any use of its static members and turns each numeric
 * id into text through GetSkinText or, for a few ids, RecordRequestMapper.PostConfiguration. It
 * passes that text with ReaderQueue.GetIssuer to ReaderQueue.ComputeAttribute, then hands the
 * result, the shared array and RoleDescriptor.SetQueue to RoleDescriptor.ComputeAttribute. Only
 * after every call has returned is the array published in SkinJson, the state callers read.
 */
using DevExpress.XtraEditors.Repository;
using System;
using CommonFun = ixnotia.JBootCS;
using BSTS = ixnotia.BSTServices;
using System.Xml.Serialization;


using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;




namespace dalmetia
{
    /// <summary>
    /// Its method accepts two callbacks, but its body is empty, so the button edit is left
    /// unchanged and neither callback runs.
    /// </summary>
    public static class RepositoryPlug_ButtonEdit_SettingActions
    {
        public static void SettingActions(this RepositoryItemButtonEdit spec, Action<Object> pol, Action<Object> state)
        {
        }
    }
    /// <summary>
    /// Same shape as the button-edit plug: the single callback is accepted and never invoked.
    /// </summary>
    public static class RepositoryPlug_LabelEdit
    {
        public static void SettingActions(this RepositoryItemHypertextLabel info, Action selection)
        {
        }
    }
    public static class RepositoryPlug_TextEdit_SettingActions
    {
        /// <summary>
        /// Unlike the button-edit variant, the second callback is optional and defaults to null;
        /// the empty body ignores both.
        /// </summary>
        public static void SettingValidActions(this RepositoryItemTextEdit task, Action<Object> counter, Action<Object> state = null)
        {
        }
    }
    public class SkinConfig
    {
        /// <summary>
        /// Null until the static constructor finishes; because the constructor runs before first
        /// access to any static member, outside readers see the filled array. The field is public
        /// and writable, so any caller can replace it.
        /// </summary>
        public static Newtonsoft.Json.Linq.JArray SkinJson = null;


        static SkinConfig()
        {
            // Filled locally and assigned to SkinJson only at the end, so if any call below
            // throws, the type initializer fails, SkinJson is never set, and every later use of
            // SkinConfig throws TypeInitializationException.
            JArray skinArray = new JArray();

            // All 32 entries follow one pattern and run in source order: an id becomes text,
            // ReaderQueue.ComputeAttribute gets that text and ReaderQueue.GetIssuer, and
            // RoleDescriptor.ComputeAttribute gets the array, that result and
            // RoleDescriptor.SetQueue. The (string) cast relies on GetSkinText returning a string;
            // for id 10488 the text is "10488".
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(10488), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(10530), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(10592), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(10634), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(10690), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(10752), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            // One of four entries whose text comes from RecordRequestMapper.PostConfiguration
            // instead of GetSkinText, passed without a cast.
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute(dalmetia.Mappers.RecordRequestMapper.PostConfiguration(10816), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);

            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(10882), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(10934), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11006), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11080), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11156), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11234), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);

            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11304), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11346), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11396), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute(dalmetia.Mappers.RecordRequestMapper.PostConfiguration(11450), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11496), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute(dalmetia.Mappers.RecordRequestMapper.PostConfiguration(11538), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11578), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11618), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);

            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11682), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute(dalmetia.Mappers.RecordRequestMapper.PostConfiguration(11732), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11776), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11828), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11876), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);

            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11916), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(11978), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(12042), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(12108), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(12172), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);
            RoleDescriptor.ComputeAttribute(skinArray, ReaderQueue.ComputeAttribute((string)SkinConfig.GetSkinText(12234), ReaderQueue.GetIssuer), RoleDescriptor.SetQueue);



            SkinConfig.SkinJson = skinArray;

        }

        /// <summary>
        /// Returns the id's decimal text boxed as object, so 11304 becomes "11304"; the
        /// constructor's (string) casts would throw InvalidCastException if this returned anything
        /// other than a string.
        /// </summary>
        internal static object GetSkinText(int info_ID)
        {
            return info_ID.ToString();
        }

        /// <summary>
        /// Named values start at 1, so default(ESkinStyleType) is 0, which matches no member; check
        /// for it where an unset value can arrive.
        /// </summary>
        public enum ESkinStyleType
        {
            eSkinGreen = 1,
            eSkinRed = 2,
            eSkinBlue = 3,
            eSkinCoffee = 4,
            eSkinBrown = 5,
            eSkinCyan = 6
        }
    }
}
