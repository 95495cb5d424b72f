// Stand-in for DevExpress.XtraEditors.LabelControl (DevExpress WinForms, not available here):
// a WinForms Label.
namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
    }
}
