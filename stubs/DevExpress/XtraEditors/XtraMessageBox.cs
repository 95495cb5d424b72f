// Stand-in for DevExpress.XtraEditors.XtraMessageBox (DevExpress WinForms, not available here):
// shows the WinForms MessageBox.
namespace DevExpress.XtraEditors
{
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
