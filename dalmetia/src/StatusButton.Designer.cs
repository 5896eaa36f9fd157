using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace dalmetia
{
    public class StatusButton : DevExpress.XtraEditors.XtraUserControl
    {
        private static StatusButton FillSchema;

        static StatusButton() 
        {
            dalmetia.Mappers.RecordRequestMapper.RestartConfiguration();
            PublishSchema();
            dalmetia.Mappers.RecordRequestMapper.MapConfiguration();
            dalmetia.Expressions.StubRequestExpression.CallOrder();
        }

        public StatusButton()
        {
            dalmetia.Mappers.RecordRequestMapper.RestartConfiguration();
            dalmetia.Expressions.StubRequestExpression.CallOrder();
            dalmetia.Mappers.RecordRequestMapper.MapConfiguration();
        }



        #region "公开属性"

        [Description("固定宽度")]
        [Category("自定义")]
        public int FixedWidth
        {
            get { return 0; }
            set { }
        }

        internal static bool LoginSchema()
        {
            return true;
        }

        /// <summary>
        /// 固定高度
        /// </summary>
        [Category("自定义")]
        [Description("固定高度")]
        public int FixedHeight
        {
            get { return 0; }
            set { }
        }

        internal static StatusButton CloneSchema()
        {
            return null;
        }

        /// <summary>
        /// 文本框
        /// </summary>
        [Category("自定义")]
        [DefaultValue("按钮文本")]
        [Description("按钮文本")]
        public string ButtonText
        {
            get { return null; }
            set { }
        }

        internal static object WriteSchema()
        {
            return null;
        }

        [DefaultValue(false)]
        [Category("自定义")]
        [Description("按钮状态")]
        public bool ButtonStatus
        {
            set
            {
            }
        }
        private int _ParamMock;

        #endregion

        private void AddMock(object param, EventArgs vis)
        {
        }

        /// <summary>
        /// 按钮点击事件
        /// </summary>
        [Category("自定义")]
        [Description("按钮点击事件")]
        public event EventHandler BtnClick
        {
            add { }
            remove { }
        }

        internal static object MapSchema()
        {
            return null;
        }

        private void VerifyMock() 
        {
        }


        private void SortMock() 
        {
        }
        internal static void CompareSchema()
        { }

        int _InfoMock;

        internal static void SearchSchema()
        { }

        private EventHandler m_UtilsMock;

        internal static object UpdateSchema(int info_ID)
        {
            return null;
        }

        private void PatchMock(object init, EventArgs cont) 
        {
        }
        private IContainer m_ErrorMock;

        internal static object AddSchema(object a)
        {
            return null;
        }

        private DevExpress.XtraEditors.PictureEdit m_GlobalMock;

        internal static void PublishSchema()
        { }

        private DevExpress.XtraEditors.HyperlinkLabelControl m_CandidateMock;
        /// <summary>
        /// 释放事件
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && m_ErrorMock != null)
            {
                m_ErrorMock.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
