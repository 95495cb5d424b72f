// Stand-in for DevExpress.XtraEditors.SimpleButton (DevExpress WinForms, not available here):
// a WinForms Button; ImageOptions.Image sets the button's image, left of its text.
namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        public SimpleButtonImageOptions ImageOptions { get; }

        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
        }
    }

    public class SimpleButtonImageOptions
    {
        private readonly Button _button;

        internal SimpleButtonImageOptions(Button button)
        {
            _button = button;
        }

        public Image Image
        {
            get => _button.Image;
            set
            {
                _button.Image = value;
                _button.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }
}
