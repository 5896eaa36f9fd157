/*
 * Shows a rotating notice board driven by a JSON array of messages, each read through its
 * infoTitle, infoContent, infoId and infoType keys. LoadBoard clears both labels, fills them from
 * the first message and applies the switch interval to the timer, while TimerSwitch_Tick redraws
 * the message at _Order and wraps it to 0 when it is past the end. _Order is the shared position:
 * Label_Click and ShowCurrentBoard advance it, and CurrentBoardId reads it. BoardMsgLst must be
 * set before LoadBoard, a switch tick or ShowCurrentBoard runs, because they call Count() on it
 * directly. Clicks on the button are passed on to the host through BtnClick.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace dalmetia
{
    using dalmetia.Mappers;

    /// <summary>
    /// 消息公告看板
    /// </summary>
    [System.ComponentModel.DefaultEvent("BtnClick")]
    public partial class BoardNews : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Milliseconds, fed straight into timerSwitch.Interval; 1000 means one second per message.
        /// </summary>
        int _SwitchInterval = 1000;
        int _Reserved;
        JArray _BoardMsgLst;
        /// <summary>
        /// Index of the message to show; it can run past the end, and every reader treats that as
        /// 0.
        /// </summary>
        int _Order;
        System.ComponentModel.IContainer components;
        SimpleButton btnBoard;
        LabelControl lblTitle;
        System.Windows.Forms.Timer timerSwitch;
        System.Windows.Forms.Timer timerLoad;
        LabelControl lblContent;
        internal static BoardNews PrepareTest;

        #region 属性

        /// <summary>
        /// 消息通知数组
        /// </summary>
        [System.ComponentModel.Category("自定义"), System.ComponentModel.Description("消息列表")]
        public JArray BoardMsgLst
        {
            get => _BoardMsgLst;
            set
            {
                _BoardMsgLst = value;
                VerifyTest();
            }
        }

        /// <summary>
        /// 消息面板的背景色
        /// </summary>
        [System.ComponentModel.Category("自定义"), System.ComponentModel.Description("消息面板的背景色")]
        public Color BackColor2
        {
            get => base.BackColor;
            set => base.BackColor = value;
        }

        /// <summary>
        /// 消息切换时间间隔
        /// </summary>
        [System.ComponentModel.Category("自定义"), System.ComponentModel.Description("消息切换时间间隔")]
        public int SwitchInterval
        {
            // The value is kept in milliseconds and exposed in seconds. Setting 5 stores 5000.
            // Integer division on read turns 1500 ms into 1. It starts at 1 and must stay at least
            // 1, because it becomes the timer Interval, which rejects zero.
            get => _SwitchInterval / 1000;
            set => _SwitchInterval = value * 1000;
        }

        public string CurrentBoardId
        {
            get
            {
                // Empty string when no list is set. A position past the end reads the first
                // message, as the next tick would show.
                if (BoardMsgLst != null)
                {
                    // With 3 messages and _Order 3, index 0 is read.
                    var jtoken = BoardMsgLst[_Order >= BoardMsgLst.Count ? 0 : _Order];
                    // Each message needs an infoId key; Newtonsoft returns null for a missing key
                    // and ToString then throws.
                    return jtoken["infoId"].ToString();
                }
                return "";
            }
        }

        #endregion

        private void BtnBoard_Click(object sender, EventArgs e)
        {
            this.RaiseBtnClick();
        }

        private void RaiseBtnClick()
        {
            BtnClick?.Invoke(this, EventArgs.Empty);
        }

        public BoardNews()
        {
            InitializeComponent();
            InvokeTest();
            VerifyTest();
        }

        /// <summary>
        /// The sender and e arguments are unused, so ShowCurrentBoard can call this with nulls; it
        /// always shows index 0, whatever _Order holds.
        /// </summary>
        private void LoadBoard(object sender, EventArgs e)
        {
            lblTitle.Text = "";
            lblContent.Text = "";

            StartTest();

            if (BoardMsgLst.Count() > 0)
            {
                lblTitle.Text = BoardMsgLst[0]["infoTitle"].ToString();
                lblContent.Text = BoardMsgLst[0]["infoContent"].ToString();

                // Set only when the list has messages; later changes to SwitchInterval reach the
                // timer through the tick.
                timerSwitch.Interval = _SwitchInterval;
            }
        }

        /// <summary>
        /// 自定义按钮的点击事件
        /// </summary>
        [System.ComponentModel.Category("自定义"), System.ComponentModel.Description("按钮点击事件")]
        public event EventHandler BtnClick;

        /// <summary>
        /// Does not advance _Order itself, so the same message is redrawn each tick until a click
        /// or ShowCurrentBoard moves it on; with 2 messages and _Order 2 it wraps to 0.
        /// </summary>
        private void TimerSwitch_Tick(object sender, EventArgs e)
        {
            ListTest();

            if (BoardMsgLst.Count() > 0)
            {
                if (_Order >= BoardMsgLst.Count())
                {
                    _Order = 0;
                }

                lblTitle.Text = BoardMsgLst[_Order]["infoTitle"].ToString();
                lblContent.Text = BoardMsgLst[_Order]["infoContent"].ToString();

                // Picks up a changed SwitchInterval, so a new value takes effect from the tick
                // after it is set.
                if (timerSwitch.Interval != _SwitchInterval)
                {
                    timerSwitch.Interval = _SwitchInterval;
                }
            }
        }

        private void TimerLoad_Tick(object sender, EventArgs e)
        {
            RateTest();
        }

        /// <summary>
        /// Moves one message forward; the new one appears on the next switch tick, which wraps it
        /// if it is past the end.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            GetTest(sender, e, null);
            _Order++;
            GetTest(sender, e, null);
        }

        /// <summary>
        /// components holds the designer-created timers, so disposing it stops them with the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// A message with infoType 1 is a deadline notice that halts rotation and asks the user;
        /// any other type just advances _Order and reloads the labels without touching the timer.
        /// </summary>
        private void ShowCurrentBoard()
        {
            if (BoardMsgLst.Count() > 0)
            {
                if (_Order >= BoardMsgLst.Count())
                {
                    _Order = 0;
                }

                var jtoken = BoardMsgLst[_Order];
                object valueOf(string key) => jtoken[key];

                // int.Parse throws if infoType is missing or not integer text.
                if (int.Parse(valueOf("infoType").ToString()) == 1)
                {
                    // Stopped first so no tick changes the labels while the modal box is open.
                    timerSwitch.Stop();

                    DialogResult ds = XtraMessageBox.Show($"您有一个截止到当天的截止通知\r\n事件：{valueOf("infoTitle")}\r\n您根据您的情况，选择是否需要忽略此条消息"
                        , "截止到当天通知消息", MessageBoxButtons.YesNo);

                    // Yes keeps _Order unchanged and resumes rotation; No skips past this message,
                    // reloads and resumes.
                    if (ds == DialogResult.Yes)
                    {
                        timerSwitch.Start();
                    }
                    if (ds == DialogResult.No)
                    {
                        _Order++;
                        LoadBoard(null, null);
                        timerSwitch.Start();
                    }
                }
                else
                {
                    _Order++;
                    LoadBoard(null, null);
                }
            }
        }

        internal static void StartTest() { }

        internal static void ListTest() { }

        internal static bool RateTest() { return true; }

        internal static BoardNews InvokeTest() { return null; }

        internal static object IncludeTest(int info_ID) { return null; }

        internal static bool GetTest(object a, object b, object c) { return true; }

        internal static object MoveTest(object a) { return null; }

        internal static void VerifyTest() { }
    }
}
