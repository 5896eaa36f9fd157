/*
 * Holds the constructor and paint override of a DevExpress user control whose designer default
 * event is BtnClick. Each new instance calls ReadParam and two configuration methods before
 * setting its flag.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace dalmetia
{
    [DefaultEvent("BtnClick")]
    public partial class SpinEditEx:DevExpress.XtraEditors.XtraUserControl
    {
        internal static void CheckSchema()
        {
        }

        protected override void OnPaint(PaintEventArgs instance)
        {
            base.OnPaint(instance);
        }

        public SpinEditEx() 
        {
            ReadParam();
            dalmetia.Mappers.RecordRequestMapper.RestartConfiguration();
            dalmetia.Mappers.RecordRequestMapper.CompareConfiguration();
            this.m_ObserverMock = true; //是否第一次加载
        }

        /// <summary>
        /// SpinEditControl
        /// </summary>
        public DevExpress.XtraEditors.SpinEdit SpinEditControl
        {
            // Always null, so callers must check before using the inner editor.
            get { return null; }
        }

    }
}
