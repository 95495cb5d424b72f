// Stand-in for DevExpress.XtraEditors.TextEdit and MemoEdit (DevExpress WinForms, not available
// here): a WinForms TextBox (multi-line for MemoEdit); Properties.MaxLength is the box's MaxLength.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        public RepositoryItemTextEdit Properties { get; }

        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }
}
