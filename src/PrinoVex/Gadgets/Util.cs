using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
    public static class Util
    {
        /// <summary>
        /// Shows a message box with an OK button.
        /// </summary>
        public static void ShowAlert(string p_strTitle, string p_strText)
        {
            MessageBox.Show(p_strText, p_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
