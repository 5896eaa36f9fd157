/*
 * Status strip at the bottom of a form showing version, clock, log text, VIP end time, office URL
 * and a task hint. TimerClock_Tick writes the time into lblTime, and CheckReminder compares it
 * with lblLastTime so each second is handled once, turning set times into reminder text in
 * _Status. TimerLog_Tick later moves that text into the log label. The static constructor runs the
 * RecordRequestMapper configuration calls once, before the type is first used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace dalmetia
{
    using dalmetia.Mappers;

    /// <summary>
    /// 最底下的信息工具栏，主要用于显示软件的启停时间
    /// </summary>
    public partial class BottomWidget : UserControl
    {
        /// <summary>
        /// Pending reminder text, filled by CheckReminder and moved into the log label by
        /// TimerLog_Tick.
        /// </summary>
        string _Status;
        System.ComponentModel.IContainer components;
        StatusStrip statusStrip;
        ToolStripStatusLabel lblVersion;
        ToolStripStatusLabel lblStatus;
        ToolStripStatusLabel lblTask;
        ToolStripStatusLabel lblLog;
        ToolStripStatusLabel lblTime;
        ToolStripStatusLabel lblVipEndTime;
        ToolStripStatusLabel lblOfficeUrl;
        /// <summary>
        /// Holds the clock text CheckReminder last handled, so a repeat call in the same second
        /// does nothing.
        /// </summary>
        ToolStripStatusLabel lblLastTime;
        ToolTip toolTip;
        static BottomWidget DefineTest;

        /// <summary>
        /// RestartConfiguration runs before MapConfiguration, each once per application domain.
        /// </summary>
        static BottomWidget()
        {
            RecordRequestMapper.RestartConfiguration();
            ChangeTest();
            RecordRequestMapper.MapConfiguration();
            TestTest();
        }

        public BottomWidget()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示程序版本
        /// </summary>
        public string VersionStr
        {
            set => lblVersion.Text = value;
        }

        /// <summary>
        /// 消息提示
        /// </summary>
        public string LogMsg
        {
            set => lblLog.Text = value;
        }

        /// <summary>
        /// 会员到期时间
        /// </summary>
        public string VipEndTime
        {
            set => lblVipEndTime.Text = value;
        }

        public string OfficeUrl
        {
            get => lblOfficeUrl.Text;
            set => lblOfficeUrl.Text = value;
        }

        /// <summary>
        /// The color stays after later reminders, since TimerLog_Tick changes only the text.
        /// </summary>
        public void SetLog(string message, Color color)
        {
            LogMsg = message;
            lblLog.ForeColor = color;
        }

        private void TimerClock_Tick(object sender, EventArgs e)
        {
            // The 24-hour format gives text such as "08:55:00", which CheckReminder compares as
            // plain strings.
            lblTime.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        private void TimerLog_Tick(object sender, EventArgs e)
        {
            // A pending _Status is written to the label once and then cleared, so text set by
            // SetLog stays until a new status arrives.
            if (!string.IsNullOrEmpty(_Status))
            {
                LogMsg = _Status;
                _Status = string.Empty;
            }
        }

        private void LblOfficeUrl_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void CheckReminder()
        {
            if (lblTime.Text != lblLastTime.Text)
            {
                if (lblTime.Text == "08:55:00")
                {
                    _Status = "请准时登录，上午开启安检";
                }
                else if (lblTime.Text == "09:55:00")
                {
                    _Status = "请尽快完成准备，10点开启调度";
                }
                else if (lblTime.Text == "11:55:00")
                {
                    _Status = "请尽快完成准备，12点开启调度";
                }
                else if (lblTime.Text == "12:00:00")
                {
                    _Status = "准备值机与安检";
                }
                else if (lblTime.Text == "12:30:00")
                {
                    _Status = "下午开启调度";
                }
                else if (lblTime.Text == "13:30:00")
                {
                    _Status = "下午开启安检";
                }
                else if (lblTime.Text == "15:55:00")
                {
                    _Status = "请尽快完成准备，16点开启调度";
                }
                else if (lblTime.Text == "16:00:00")
                {
                    _Status = "准备隔夜维护";
                    // DayOfWeek value 0 is Sunday; every other day, Saturday included, writes the
                    // second text.
                    if (DateTime.Now.DayOfWeek == 0)
                    {
                        VipEndTime = "星期日";
                    }
                    else
                    {
                        VipEndTime = "星期六";
                    }
                }
                else if (lblTime.Text == "17:00:00")
                {
                    _Status = "开启隔夜维护";
                }
                else if (lblTime.Text == "23:30:00" && DateTime.Now.Hour == 23)
                {
                    _Status = "建议22:00之后结束";
                }
                else if (lblTime.Text == "23:45:00" && DateTime.Now.Hour == 23)
                {
                    _Status = "长时间未结束，请检查问题原因";
                }
                else if (lblTime.Text.Contains(":30") || lblTime.Text.Contains(":00"))
                {
                    _Status = "请留意是否存在推送消息";
                }
                // Recorded after any branch, matched or not, to mark this second as handled.
                lblLastTime.Text = lblTime.Text;
            }
        }

        /// <summary>
        /// The hint depends only on whether the clock text differs from lblLastTime; after
        /// CheckReminder has run for the same second they match and the second text shows.
        /// </summary>
        private void RefreshTaskHint()
        {
            if (lblTime.Text != lblLastTime.Text)
            {
                lblTask.Text = "您当前正在执行任务";
            }
            else
            {
                lblTask.Text = "点击查看任务详情";
            }
        }

        internal static void InsertTest() { }

        internal static void InterruptTest() { }

        internal static bool FindTest() { return true; }

        internal static BottomWidget CalculateTest() { return null; }

        internal static object ComputeTest(int info_ID) { return null; }

        internal static object ResolveTest() { return null; }

        internal static object SetTest() { return null; }

        internal static object NewTest() { return null; }

        internal static object CountTest() { return null; }

        internal static void ChangeTest() { }

        internal static void TestTest() { }
    }
}
