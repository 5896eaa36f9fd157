using System.Globalization;
using System.Windows.Forms;

namespace dalmetia.InputSwitch
{
    public static class InputSwitchProcess
    {
        /// <summary>Makes an installed English keyboard layout the current input language.</summary>
        public static void SwitchToEnglishInput()
        {
            foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
            {
                if (lang.Culture.TwoLetterISOLanguageName == "en")
                {
                    InputLanguage.CurrentInputLanguage = lang;
                    return;
                }
            }
        }
    }
}
