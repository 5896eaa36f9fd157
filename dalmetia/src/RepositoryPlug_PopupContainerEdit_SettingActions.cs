using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace dalmetia
{
    /// <summary>
    /// 为RepositoryItemPopupContainerEdit控件添加弹出事件，让弹出的界面来决定文本内容。
    /// </summary>
    public static class RepositoryPlug_PopupContainerEdit_SettingActions
    {
        /// <summary>
        /// 为RepositoryItemPopupContainerEdit控件添加弹出和关闭操作。
        /// </summary>
        /// <param name="item"></param>
        /// <param name="onPopup">弹出时操作。</param>
        /// <param name="onClosed">关闭时操作</param>
        public static void SettingActions(this RepositoryItemPopupContainerEdit item, Action<object> onPopup,Action<object> onClosed)
        {
            item.PopupControl = null;

            // The close request is never cancelled, so the popup always closes and onClosed runs
            // from Closed.
            item.QueryCloseUp += delegate (object sender, CancelEventArgs e)
            {
                e.Cancel = false;
            };

            // Each call adds another set of handlers. Calling it twice on the same item runs each
            // callback twice. A null onPopup or onClosed fails only when its event fires.
            item.Popup += delegate (object sender, EventArgs e)
            {
                onPopup(sender);
            };

            item.Closed += delegate (object sender, ClosedEventArgs e)
            {
                onClosed(sender);
            };
        }
    }
}
