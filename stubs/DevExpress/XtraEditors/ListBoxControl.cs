// Stand-in for DevExpress.XtraEditors.ListBoxControl (DevExpress WinForms, not available here):
// a WinForms ListBox; BeginInit/EndInit (called by the form designer code) do nothing.
namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
