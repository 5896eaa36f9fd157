using DevExpress.XtraEditors;

namespace app
{
    // Login button of the licence form with its style choice.
    public class BstBtn : SimpleButton
    {
        public enum BtnStyle { 首选 }

        public BtnStyle BttnStyle { get; set; }
    }

    public class SubFormProxy : XtraForm { }

    public class SubFormRegister : XtraForm { }

    public class SubFormForgetPassword : XtraForm { }
}
