using System.Windows.Forms;

namespace dalmetia
{
    public static class UIDialog
    {
        /// <summary>Closes the dialog opened last.</summary>
        public static void CloseActivationDlg()
        {
            FormCollection forms = Application.OpenForms;
            if (forms.Count > 0)
            {
                forms[forms.Count - 1].Close();
            }
        }
    }
}
