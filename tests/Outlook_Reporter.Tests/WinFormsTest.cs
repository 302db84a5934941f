using System;
using System.Reflection;
using System.Windows.Forms;

namespace Outlook_Reporter.Tests
{
    /// <summary>
    /// Reaches a form's controls and handlers as its user would reach them, and answers the
    /// message box a click opens.
    /// </summary>
    internal static class WinFormsTest
    {
        internal static T Get<T>(object p_objForm, string p_strField)
        {
            return (T)p_objForm.GetType().GetField(p_strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_objForm);
        }

        internal static void Set(object p_objForm, string p_strField, object p_value)
        {
            p_objForm.GetType().GetField(p_strField, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(p_objForm, p_value);
        }

        internal static void Click(object p_objForm, string p_strHandler)
        {
            p_objForm.GetType().GetMethod(p_strHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p_objForm, new object[] { p_objForm, EventArgs.Empty });
        }

        /// <summary>
        /// Runs p_click and closes the first other form (the message box) that opens meanwhile;
        /// gives its title, or null when none opened.
        /// </summary>
        internal static string AnswerMessageBox(Form p_objOwner, Action p_click)
        {
            string strTitle = null;
            Timer objTimer = new Timer();
            objTimer.Interval = 100;
            objTimer.Tick += delegate
            {
                foreach (Form objForm in Application.OpenForms)
                {
                    if (objForm != p_objOwner && strTitle == null)
                    {
                        strTitle = objForm.Text;
                        objForm.Close();
                        objTimer.Stop();
                        return;
                    }
                }
            };
            objTimer.Start();
            p_click();
            objTimer.Stop();
            return strTitle;
        }
    }
}
