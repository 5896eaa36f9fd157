/*
 * Extension methods for WinForms forms. Three of them bind a caller's Action to a form event
 * (KeyDown, Activated, Shown) by storing it in a small private handler object whose method is
 * subscribed to that event. The other three deal with size, all measured against the primary
 * screen's working area. SetFormSize sizes from a plain percentage. SetRecommendSize starts from a
 * ratio-based default and may rescale it by a percent returned from the
 * "cust-system-sys-resolution-ratio-conv" request for a form id. SaveRecommendSize sends the
 * current size, as working-area percentages, to that same endpoint with the same kind of id.
 */
using dalmetia.Mappers;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace dalmetia
{
    public static class FormExtensions
    {
        /// <summary>
        /// 支持回车改为Tab的效果
        /// </summary>
        /// <param name="form"></param>
        /// <param name="action"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SettingEnterAction(this Form form, Action action)
        {
            // The handler carries the action. Form.KeyDown sees keys typed into child controls
            // only when the form's KeyPreview is true, and this method does not set it.
            EnterKeyHandler handler = new EnterKeyHandler();
            handler.m_ManagerRequest = action;
            form.KeyDown -= handler.OrderMethod;
            form.KeyDown += handler.OrderMethod;
        }

        /// <summary>
        /// 当窗口激活的时候
        /// </summary>
        /// <param name="form"></param>
        /// <param name="action"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ActivatedAction(this Form form, Action action)
        {
            // Activated fires each time the form becomes the active window, so the action runs on
            // every activation, not only the first.
            ActivatedHandler handler = new ActivatedHandler();
            handler._PrototypeRequest = action;
            form.Activated -= handler.ValidateMethod;
            form.Activated += handler.ValidateMethod;
        }

        /// <summary>
        /// 窗体第一次显示
        /// </summary>
        /// <param name="form"></param>
        /// <param name="action"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FirstShownAction(this Form form, Action action)
        {
            // Shown is raised only the first time a form instance is displayed, so the action runs
            // once even if the form is later hidden and shown again.
            ShownHandler handler = new ShownHandler();
            handler._WorkerRequest = action;
            form.Shown -= handler.ViewMethod;
            form.Shown += handler.ViewMethod;
        }

        /// <summary>
        /// 设置窗体大小（参考大小）
        /// </summary>
        /// <param name="form"></param>
        /// <param name="percent">设置占屏幕百分之多少</param>
        /// <param name="correction">缩放时的矫正</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetFormSize(this Form form, int percent = 50, int correction = 50)
        {
            // percent is a percentage of the primary working area, and correction is a pixel
            // amount added to both sides after clamping. Example: a 1920×1040 area with the
            // defaults gives 960×520, then 1010×570.
            form.StartPosition = FormStartPosition.CenterScreen;
            int h = Screen.PrimaryScreen.WorkingArea.Height;
            int w = Screen.PrimaryScreen.WorkingArea.Width;
            // Integer arithmetic truncates: 1041 * 50 / 100 gives 520. A MaximumSize or
            // MinimumSize of 0 means no limit and is skipped by the > 0 tests.
            int hh = h * percent / 100;
            int ww = w * percent / 100;
            if (hh > form.MaximumSize.Height && form.MaximumSize.Height > 0)
                hh = form.MaximumSize.Height;
            if (ww > form.MaximumSize.Width && form.MaximumSize.Width > 0)
                ww = form.MaximumSize.Width;

            // The minimum clamps run after the maximum ones, so when the two limits conflict the
            // minimum wins.
            if (hh < form.MinimumSize.Height && form.MinimumSize.Height > 0)
                hh = form.MinimumSize.Height;
            if (ww < form.MinimumSize.Width && form.MinimumSize.Width > 0)
                ww = form.MinimumSize.Width;
            // correction is added after the clamps, so the requested size can exceed MaximumSize
            // by that amount.
            form.Size = new System.Drawing.Size(ww + correction, hh + correction);
        }

        /// <summary>
        /// 设置窗体大小（优先尝试加载上次窗体大小，如果没有数据，则由系统设置大小）
        /// </summary>
        /// <param name="form"></param>
        /// <param name="formId"></param>
        /// <param name="ratio"></param>
        /// <param name="minRatio"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRecommendSize(this Form form, string formId, double ratio = 0.8, double minRatio = 0.88)
        {

            // The default size is ratio times the working area, raised to at least minRatio times
            // MaximumSize and capped at MaximumSize when that is set. Example: width 1920 with
            // ratio 0.8 gives 1536; with MaximumSize.Width 1400 the floor is 1232 and the cap
            // makes it 1400.
            form.StartPosition = FormStartPosition.CenterScreen;
            int areaHeight = Screen.PrimaryScreen.WorkingArea.Height;
            int areaWidth = Screen.PrimaryScreen.WorkingArea.Width;
            var w = ratio * areaWidth;
            // With MaximumSize 0 the floor is 0, so only the ratio fraction applies.
            if (w < minRatio * form.MaximumSize.Width)
                w = minRatio * form.MaximumSize.Width;
            else if (w > form.MaximumSize.Width && form.MaximumSize.Width > 0)
                w = form.MaximumSize.Width;

            var h = ratio * areaHeight;
            if (h < minRatio * form.MaximumSize.Height)
                h = minRatio * form.MaximumSize.Height;
            else if (h > form.MaximumSize.Height && form.MaximumSize.Height > 0)
                h = form.MaximumSize.Height;

            // Everything after the default size is best-effort. Any exception from the request is
            // swallowed by the empty catch and the default size computed above is used.
            try
            {
                if (!string.IsNullOrEmpty(formId))
                {
                    // Serialising an int yields its decimal text, so this tests MaximumSize.Width
                    // != 0. The stored size is only looked up for forms that have a maximum width.
                    string maxWidthJson = Newtonsoft.Json.JsonConvert.SerializeObject(form.MaximumSize.Width);
                    if (maxWidthJson != "0")
                    {
                        // The request sends the default size as a whole percentage of the working
                        // area, raised to at least 100. Example: ratio 0.8 on a 1040-high area
                        // gives h 832, and 832 / 1040 * 100 = 80, so 100 is sent. The reply is
                        // read through Result before the method continues.
                        int percent = ixnotia.CustomerAgent.Instance.GetWebApi<int>("cust-system-sys-resolution-ratio-conv", new
                        {
                            id = formId,
                            height = new[] {
                                100,
                                (int)(h / areaHeight *100)

                        }.Max(),
                            width = new[] {
                                100,
                                (int)(w / areaWidth*100)
                        }.Max()
                        }).Result;


                        // The returned percent scales the default size, not the working area.
                        // Example: percent 90 on h 832 gives 748.8, which becomes 748 at the final
                        // cast.
                        h = h * percent / 100.0;
                        w = w * percent / 100.0;

                        // Here the minimum is tested first and the maximum only in the else
                        // branch, so a value raised to MinimumSize is not then capped by
                        // MaximumSize.
                        if (w < form.MinimumSize.Width)
                            w = form.MinimumSize.Width;
                        else if (w > form.MaximumSize.Width && form.MaximumSize.Width > 0)
                            w = form.MaximumSize.Width;

                        if (h < form.MinimumSize.Height)
                            h = form.MinimumSize.Height;
                        else if (h > form.MaximumSize.Height && form.MaximumSize.Height > 0)
                            h = form.MaximumSize.Height;
                    }

                }
            }
            catch { }

            // The casts truncate the double values toward zero.
            form.Size = new System.Drawing.Size((int)w, (int)h);


        }

        /// <summary>
        /// 保存记录窗体大小
        /// </summary>
        /// <param name="form"></param>
        /// <param name="formId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveRecommendSize(this Form form, string formId)
        {

            // Each dimension is the larger of the current and minimum size, capped at a set
            // MaximumSize. Example: Size.Width 1200 with MaximumSize.Width 1400 on a 1920-wide
            // area sends width 62 (1200 * 100 / 1920 = 62.5, truncated).
            int height_ = Screen.PrimaryScreen.WorkingArea.Height;
            int width_ = Screen.PrimaryScreen.WorkingArea.Width;
            // Taking the larger of Size and MinimumSize keeps a form shrunk below its minimum from
            // being saved at that smaller size.
            var w = new[]{
                    form.Size.Width,
                    form.MinimumSize.Width
                }.Max();

            var h = new[]{
                    form.Size.Height,
                    form.MinimumSize.Height
                }.Max();

            if (w > form.MaximumSize.Width && form.MaximumSize.Width > 0)
                w = form.MaximumSize.Width;
            if (h > form.MaximumSize.Height && form.MaximumSize.Height > 0)
                h = form.MaximumSize.Height;
            if (h < form.MinimumSize.Height && form.MinimumSize.Height > 0)
                h = form.MinimumSize.Height;

            // No exception is caught here, so a failed request propagates to the caller. Both
            // percentages are truncated to whole numbers before sending.
            int result = ixnotia.CustomerAgent.Instance.GetWebApi<int>("cust-system-sys-resolution-ratio-conv", new
            {
                id = formId,
                height = (int)(h * 100.0 / height_),
                width = (int)(w * 100.0 / width_)

            }).Result;

            // Writes the reply, then the height and width percentages before truncation.
            Console.WriteLine(result);
            Console.WriteLine(h * 100.0 / height_);
            Console.WriteLine(w * 100.0 / width_);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FindSystem()
            => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertSystem(int info_ID)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InterruptSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ComputeSystem()
        {
        }

        /// <summary>
        /// 	支持回车改为Tab的效果
        /// </summary>
        private sealed class EnterKeyHandler
        {
            /// <summary>
            /// Invoked on each Enter before focus moves, so it runs while the control that had
            /// focus when Enter was pressed still has it.
            /// </summary>
            public Action m_ManagerRequest;
            internal static EnterKeyHandler RateCustomer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EnterKeyHandler()
            {

            }

            /// <summary>
            /// Runs once, before the first EnterKeyHandler is created. It calls the two
            /// RecordRequestMapper methods, then ListCustomer and MoveCustomer, in that order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static EnterKeyHandler()
            {
                RecordRequestMapper.RestartConfiguration();
                RecordRequestMapper.CompareConfiguration();
                ListCustomer();
                MoveCustomer();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OrderMethod(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (e.KeyCode == Keys.Enter)
                        e.Handled = false;
                    // The action runs before the Tab is sent. SendWait waits for the Tab keystroke
                    // to be processed before returning, so focus has already moved when the
                    // handler exits.
                    m_ManagerRequest?.Invoke();
                    e.Handled = true;
                    SendKeys.SendWait("{TAB}");
                }
                else
                {
                    // PageUp moves focus backwards: in SendKeys syntax + stands for Shift, so this
                    // sends Shift+Tab. Any other key is left alone.
                    if (e.KeyCode == Keys.PageUp)
                    {
                        e.Handled = true;
                        SendKeys.SendWait("+{TAB}");
                    }
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ListCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void IncludeCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool InvokeCustomer()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static EnterKeyHandler StartCustomer()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void GetCustomer(object value)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void MoveCustomer()
            {
            }
        }

        /// <summary>
        /// 激活窗体时，强制触发指定内容
        /// </summary>
        private sealed class ActivatedHandler
        {
            /// <summary>
            /// Invoked on every Activated event; a null action is simply skipped.
            /// </summary>
            public Action _PrototypeRequest;
            private static ActivatedHandler VerifyCustomer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ActivatedHandler()
            {

            }

            /// <summary>
            /// Runs once before the first ActivatedHandler is created, calling its configuration
            /// methods in this order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ActivatedHandler()
            {
                RecordRequestMapper.RestartConfiguration();
                RecordRequestMapper.CompareConfiguration();
                CalculateCustomer();
                ComputeCustomer();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ValidateMethod(object sender, EventArgs e)
            {
                _PrototypeRequest?.Invoke();

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CalculateCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InsertCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool DefineCustomer()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static ActivatedHandler FindCustomer()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InterruptCustomer(object value)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ComputeCustomer()
            {
            }
        }

        /// <summary>
        /// 窗体第一次显示，强制触发指定内容
        /// </summary>
        private sealed class ShownHandler
        {
            /// <summary>
            /// Invoked from the Shown event; a null action is skipped.
            /// </summary>
            public Action _WorkerRequest;
            internal static ShownHandler ResolveCustomer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ShownHandler()
            {

            }

            /// <summary>
            /// Runs once before the first ShownHandler is created, ending with
            /// StubRequestExpression.CallOrder.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ShownHandler()
            {
                RecordRequestMapper.RestartConfiguration();
                TestCustomer();
                PopCustomer();
                dalmetia.Expressions.StubRequestExpression.CallOrder();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ViewMethod(object sender, EventArgs e)
            {
                _WorkerRequest?.Invoke();

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CountCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool SetCustomer()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static ShownHandler NewCustomer()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ChangeCustomer(object value)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void TestCustomer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void PopCustomer()
            {
            }
        }
    }
}
