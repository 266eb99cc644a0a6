using System;
using System.Windows.Forms;

namespace ExtRen
{
    /// <summary>
    /// The foreground window, as the owner of message boxes: the active form, or else the form
    /// this program opened last (no form is active where no window manager runs). Read in managed
    /// code so it works wherever Windows Forms runs.
    /// </summary>
    public class ForeWnd : IWin32Window
    {
        public IntPtr Handle
        {
            get
            {
                Form form = Form.ActiveForm;
                if (form == null && Application.OpenForms.Count > 0)
                {
                    form = Application.OpenForms[Application.OpenForms.Count - 1];
                }
                return form != null ? form.Handle : IntPtr.Zero;
            }
        }
    }
}
