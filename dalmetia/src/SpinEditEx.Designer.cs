using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace dalmetia
{
    public partial class SpinEditEx
    {
        static SpinEditEx() 
        {
            dalmetia.Mappers.RecordRequestMapper.RestartConfiguration();
            CheckSchema();
            dalmetia.Mappers.RecordRequestMapper.MapConfiguration();
            dalmetia.Expressions.StubRequestExpression.CallOrder();
        }

        internal static SpinEditEx CustomizeParam;
        internal static void ReadParam()
        { }


        internal static bool PrintParam()
        {
            return true;
        }

        /// <summary>
        /// 线条颜色
        /// </summary>
        [Description("线条颜色")]
        [Category("自定义")]
        public Color LineColor
        {
            get { return default(Color); }
            set { }
        }

        internal static SpinEditEx PushParam()
        {
            return null;
        }

        private Color factoryMock;

        /// <summary>
        /// 为空时的提示
        /// </summary>
        [Description("空文本时的提示信息")]
        [Category("自定义")]
        public string NullValuePrompt
        {
            get { return null; }
            set { }
        }
        private bool m_ObserverMock;

        /// <summary>
        /// 启用鼠标效果
        /// </summary>
        [Description("是否启用鼠标效果")]
        [Category("自定义")]
        public bool EnabledMouseEffect
        {
            get { return true; }
            set
            {
            }
        }
        /// <summary>
        /// 文本
        /// </summary>
        [Description("读写Text值")]
        [Category("自定义")]
        public new string Text
        {
            get { return null; }
            set
            {
            }
        }
        private Color m_AlgoMock;

        /// <summary>
        /// 文本
        /// </summary>
        [Description("读写EditValue值")]
        [Category("自定义")]
        public object EditValue
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// 前景色
        /// </summary>
        [Category("自定义")]
        [Description("字体颜色")]
        public new Color ForeColor
        {
            get { return default(Color); }
            set
            {
            }
        }
        private System.EventHandler _FacadeMock;

        private void ExcludeMock(object sender, EventArgs second) 
        {
        }

        private void CalcMock(object spec, EventArgs token) 
        {
        }
        private System.EventHandler m_MappingMock;

        private void InterruptMock(object sender, EventArgs e) 
        {
        }
        private System.EventHandler m_InterceptorMock;

        /// <summary>
        /// 单击了
        /// </summary>
        [Description("按钮点击事件")]
        [Category("自定义")]
        public event EventHandler BtnClick
        {
            add { }
            remove { }
        }

        private void RateMock(object sender, System.ComponentModel.CancelEventArgs pred) 
        {
        }

        private void VisitMock(object i, EventArgs pred) 
        {
        }

        private void ChangeMock(object info, EventArgs visitor) 
        {
        }

        [Description("当控件不再是窗体的活动控件时发生")]
        [Category("自定义")]
        public new event EventHandler Leave
        {
            add { }
            remove { }
        }

        /// <summary>
        /// 验证
        /// </summary>
        [Category("自定义")]
        [Description("当控件验证时发生")]
        public new event EventHandler Validating
        {
            add { }
            remove { }
        }


        public void SetIdeaHeight() 
        {

        }
        private IContainer indexerMock;

        internal static void ReflectSchema(object a, object b, object c)
        { }

        private DevExpress.XtraEditors.SpinEdit m_EventMock;

        internal static object DestroySchema(int info_ID)
        {
            return null;
        }

        internal static object ResetSchema(object a)
        {
            return null;
        }

        private bool InitMock() 
        {
            return true;
        }

        internal static object SortSchema()
        {
            return null;
        }

        [System.Diagnostics.Conditional("DEBUG")]
        [System.Diagnostics.Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrintControlInfo() 
        {
        }
         
 
        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (indexerMock != null)
                    indexerMock.Dispose();
                if (m_EventMock != null)
                    m_EventMock.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SelectMock() 
        {
        }
        internal static System.Drawing.Color RevertParam(System.Drawing.Color instance, float cust)
        {
            return default(System.Drawing.Color);
        }
    }
}
