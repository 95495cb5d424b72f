// Stand-in for DevExpress.XtraBars.Ribbon.GalleryControl, GalleryControlClient and the gallery
// types (DevExpress WinForms, not available here): the GalleryControl is a WinForms Panel and its
// GalleryControlClient a WinForms ListView (large icons) filling it, one list group per gallery
// group. "Checked" items are the list's selected items (one at a time). HoverImageSize,
// UseMaxImageSize, ClearSelectionOnClickEmptySpace and the Design* indexes are kept only.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryControl : Panel, ISupportInitialize
    {
        public GalleryControlGallery Gallery { get; } = new();
        [DefaultValue(0)]
        public int DesignGalleryGroupIndex { get; set; }
        [DefaultValue(0)]
        public int DesignGalleryItemIndex { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class GalleryControlClient : ListView
    {
        private GalleryControl _galleryControl;

        public GalleryControlClient()
        {
            Dock = DockStyle.Fill;
            View = View.LargeIcon;
            MultiSelect = false;
            HideSelection = false;
        }

        [DefaultValue(null)]
        public GalleryControl GalleryControl
        {
            get => _galleryControl;
            set
            {
                _galleryControl = value;
                value?.Gallery.Bagla(this);
            }
        }
    }

    public class GalleryControlGallery
    {
        private readonly ImageList _resimler = new() { ColorDepth = ColorDepth.Depth32Bit };
        private GalleryControlClient _client;

        public GalleryItemGroupCollection Groups { get; }
        public bool ClearSelectionOnClickEmptySpace { get; set; }
        public Size HoverImageSize { get; set; }
        public Gallery.ItemCheckMode ItemCheckMode { get; set; }
        public bool ShowItemText { get; set; }
        public bool UseMaxImageSize { get; set; }

        public event GalleryItemClickEventHandler ItemRightClick;
        public event GalleryItemClickEventHandler ItemDoubleClick;
        public event GalleryItemEventHandler ItemCheckedChanged;

        public GalleryControlGallery()
        {
            Groups = new GalleryItemGroupCollection(this);
        }

        public Size ImageSize
        {
            get => _resimler.ImageSize;
            set => _resimler.ImageSize = value;
        }

        public GalleryItem GetCheckedItem()
        {
            if (_client == null || _client.SelectedItems.Count == 0)
                return null;
            return (GalleryItem)_client.SelectedItems[0].Tag;
        }

        public int GetCheckedItemsCount() => _client?.SelectedItems.Count ?? 0;

        internal void Bagla(GalleryControlClient client)
        {
            _client = client;
            _client.LargeImageList = _resimler;
            _client.ItemSelectionChanged += (s, e) => ItemCheckedChanged?.Invoke(this, new GalleryItemEventArgs((GalleryItem)e.Item.Tag));
            _client.MouseDoubleClick += (s, e) => Tikla(e, MouseButtons.Left, ItemDoubleClick);
            _client.MouseUp += (s, e) => Tikla(e, MouseButtons.Right, ItemRightClick);
            Yenile();
        }

        private void Tikla(MouseEventArgs e, MouseButtons tus, GalleryItemClickEventHandler olay)
        {
            var item = _client.HitTest(e.Location).Item;
            if (e.Button == tus && item != null)
                olay?.Invoke(this, new GalleryItemClickEventArgs((GalleryItem)item.Tag));
        }

        /// <summary>
        /// Rebuilds the list from the groups; called on every change of the groups or their items.
        /// </summary>
        internal void Yenile()
        {
            if (_client == null)
                return;

            _client.BeginUpdate();
            _client.Items.Clear();
            _client.Groups.Clear();
            _resimler.Images.Clear();
            foreach (var grup in Groups)
            {
                var listeGrubu = new ListViewGroup(grup.Caption);
                _client.Groups.Add(listeGrubu);
                foreach (var item in grup.Items)
                {
                    var resimIndex = -1;
                    if (item.Image != null)
                    {
                        _resimler.Images.Add(item.Image);
                        resimIndex = _resimler.Images.Count - 1;
                    }
                    _client.Items.Add(new ListViewItem(ShowItemText ? item.Caption : string.Empty, resimIndex, listeGrubu) { Tag = item });
                }
            }
            _client.EndUpdate();
        }
    }

    public class GalleryItem
    {
        public string Caption { get; set; }
        public Image Image { get; set; }
        public object Value { get; set; }
    }

    public class GalleryItemGroup
    {
        internal GalleryControlGallery Gallery { get; set; }

        public string Caption { get; set; }
        public GalleryItemCollection Items { get; }

        public GalleryItemGroup()
        {
            Items = new GalleryItemCollection(this);
        }
    }

    public class GalleryItemGroupCollection : Collection<GalleryItemGroup>
    {
        private readonly GalleryControlGallery _gallery;

        internal GalleryItemGroupCollection(GalleryControlGallery gallery)
        {
            _gallery = gallery;
        }

        protected override void InsertItem(int index, GalleryItemGroup item)
        {
            item.Gallery = _gallery;
            base.InsertItem(index, item);
            _gallery.Yenile();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _gallery.Yenile();
        }
    }

    public class GalleryItemCollection : Collection<GalleryItem>
    {
        private readonly GalleryItemGroup _group;

        internal GalleryItemCollection(GalleryItemGroup group)
        {
            _group = group;
        }

        protected override void InsertItem(int index, GalleryItem item)
        {
            base.InsertItem(index, item);
            _group.Gallery?.Yenile();
        }
    }

    public class GalleryItemEventArgs : EventArgs
    {
        public GalleryItem Item { get; }

        public GalleryItemEventArgs(GalleryItem item)
        {
            Item = item;
        }
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItem Item { get; }

        public GalleryItemClickEventArgs(GalleryItem item)
        {
            Item = item;
        }
    }

    public delegate void GalleryItemEventHandler(object sender, GalleryItemEventArgs e);

    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum ItemCheckMode
    {
        None,
        SingleCheck,
    }
}
