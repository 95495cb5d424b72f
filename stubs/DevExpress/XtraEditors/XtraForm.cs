// Stand-in for DevExpress.XtraEditors.XtraForm (DevExpress WinForms, not available here):
// a plain WinForms Form; DevExpress skinning is not reproduced.
namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }
}
