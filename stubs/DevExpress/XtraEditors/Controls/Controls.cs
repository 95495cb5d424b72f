// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms, not available here):
// EditorButton, ButtonPredefines, TextEditStyles and the image combo's items, as used by the
// editor stand-ins.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo,
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
    }

    public class EditorButton
    {
        public ButtonPredefines Kind { get; set; }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class ImageComboBoxItem
    {
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        /// <summary>
        /// The WinForms combo shows an item by its ToString.
        /// </summary>
        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection
    {
        private readonly ComboBox.ObjectCollection _items;

        internal ImageComboBoxItemCollection(ComboBox.ObjectCollection items)
        {
            _items = items;
        }

        public int Count => _items.Count;

        public ImageComboBoxItem Add(string description, object value, int imageIndex)
        {
            var item = new ImageComboBoxItem(description, value, imageIndex);
            _items.Add(item);
            return item;
        }
    }
}
