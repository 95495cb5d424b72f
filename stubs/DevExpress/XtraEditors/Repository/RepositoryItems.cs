// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTextEdit, RepositoryItemComboBox and
// RepositoryItemImageComboBox (DevExpress WinForms, not available here): the editors' Properties,
// passing their settings to the WinForms control they belong to.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public abstract class RepositoryItem : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBox _textBox;

        internal RepositoryItemTextEdit(TextBox textBox)
        {
            _textBox = textBox;
        }

        public int MaxLength
        {
            get => _textBox.MaxLength;
            set => _textBox.MaxLength = value;
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBox _comboBox;

        internal RepositoryItemComboBox(ComboBox comboBox)
        {
            _comboBox = comboBox;
        }

        public ComboBox.ObjectCollection Items => _comboBox.Items;

        /// <summary>
        /// Kept only: the WinForms combo draws its own drop-down button.
        /// </summary>
        public EditorButtonCollection Buttons { get; } = new();

        public TextEditStyles TextEditStyle
        {
            get => _comboBox.DropDownStyle == ComboBoxStyle.DropDownList ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard;
            set => _comboBox.DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItem
    {
        internal RepositoryItemImageComboBox(ComboBox comboBox)
        {
            Items = new ImageComboBoxItemCollection(comboBox.Items);
        }

        public ImageComboBoxItemCollection Items { get; }

        /// <summary>
        /// Kept only: the WinForms combo draws its own drop-down button.
        /// </summary>
        public EditorButtonCollection Buttons { get; } = new();
    }
}
