// Stand-in for DevExpress.Utils.ImageCollection, ImageCollectionStreamer and Images (DevExpress
// WinForms, not available here): a component holding a list of images with key names. Images kept
// in DevExpress' serialized ImageStream format cannot be read here: the streamer holds none.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public Images Images { get; } = new();

        [DefaultValue(null)]
        public ImageCollectionStreamer ImageStream { get; set; }

        public void InsertGalleryImage(string name, string galleryName, Image image, int index)
        {
            Images.Insert(index, image);
            Images.SetKeyName(index, name);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ImageCollectionStreamer
    {
    }

    public class Images : Collection<Image>
    {
        public List<string> Keys { get; } = [];

        public void SetKeyName(int index, string name)
        {
            Keys[index] = name;
        }

        protected override void InsertItem(int index, Image item)
        {
            base.InsertItem(index, item);
            Keys.Insert(index, string.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Keys.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Keys.Clear();
        }
    }
}
