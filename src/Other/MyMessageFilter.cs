using System.Windows.Forms;

namespace BelneNor.Other
{
    /// <summary>
    /// Watches the message loop for Esc while the purge shows its progress in the status line.
    /// </summary>
    public class MyMessageFilter : IMessageFilter
    {
        public const int WM_KEYDOWN = 0x0100;
        public bool bCanceled = false;

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN && ((Keys)(int)m.WParam & Keys.KeyCode) == Keys.Escape)
            {
                bCanceled = true;
            }
            return false;
        }
    }
}
