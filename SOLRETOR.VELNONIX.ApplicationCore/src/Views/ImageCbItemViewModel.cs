/*
 * Pairs an object-typed Deger, which can hold any value including boxed numbers or enums and
 * starts null, with an Aciklama string that starts empty.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class ImageCbItemViewModel
    {
        public object Deger { get; set; }
        public string Aciklama { get; set; }

        public ImageCbItemViewModel()
        {
            Aciklama = string.Empty;
        }
    }
}
