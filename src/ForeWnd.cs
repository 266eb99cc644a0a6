using System;
using System.Windows.Forms;

namespace ExtRen
{
    /// <summary>
    /// The foreground (active) window, as the owner of message boxes; read in managed code so it
    /// works wherever Windows Forms runs.
    /// </summary>
    public class ForeWnd : IWin32Window
    {
        public IntPtr Handle
        {
            get
            {
                Form active = Form.ActiveForm;
                return active != null ? active.Handle : IntPtr.Zero;
            }
        }
    }
}
