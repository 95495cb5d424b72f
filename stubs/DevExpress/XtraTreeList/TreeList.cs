// Stand-in for DevExpress.XtraTreeList.TreeList and DevExpress.XtraTreeList.Columns.TreeListColumn
// (DevExpress WinForms, not available here): a WinForms TreeView showing each DataSource row as a
// node, nested by KeyFieldName/ParentFieldName, its text the values of the visible columns in
// VisibleIndex order. The first row is focused after filling, as in the TreeList. The Options*
// settings and ShowButtonMode are kept only.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Unlike the DevExpress TreeList, which shows each visible column as a cell under a header,
    /// this stub draws no headers or cells. Columns only decides the single line of text on each
    /// node.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        private object _dataSource;
        private bool _baslatiliyor;

        public TreeListColumnCollection Columns { get; } = new();
        [DefaultValue("ID")]
        public string KeyFieldName { get; set; } = "ID";
        [DefaultValue("ParentID")]
        public string ParentFieldName { get; set; } = "ParentID";
        public TreeListOptionsBehavior OptionsBehavior { get; } = new();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new();
        public TreeListOptionsMenu OptionsMenu { get; } = new();
        public TreeListOptionsView OptionsView { get; } = new();
        [DefaultValue(ShowButtonModeEnum.Default)]
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public TreeList()
        {
            HideSelection = false;
        }

        [DefaultValue(null)]
        public object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                if (!_baslatiliyor)
                    Doldur();
            }
        }

        /// <summary>
        /// The row object behind the focused node, or null when the list is empty.
        /// </summary>
        public object GetFocusedRow() => SelectedNode?.Tag;

        public void BeginInit()
        {
            _baslatiliyor = true;
        }

        public void EndInit()
        {
            _baslatiliyor = false;
            Doldur();
        }

        private void Doldur()
        {
            BeginUpdate();
            Nodes.Clear();

            var satirlar = new List<(object Satir, TreeNode Dugum)>();
            var anahtarlar = new Dictionary<object, TreeNode>();
            foreach (var satir in Satirlar())
            {
                var dugum = new TreeNode(Yazi(satir)) { Tag = satir };
                satirlar.Add((satir, dugum));
                var anahtar = Deger(satir, KeyFieldName);
                if (anahtar != null)
                    anahtarlar.TryAdd(anahtar, dugum);
            }

            // A row whose parent key matches no row is a root row.
            foreach (var (satir, dugum) in satirlar)
            {
                var ust = Deger(satir, ParentFieldName);
                if (ust != null && anahtarlar.TryGetValue(ust, out var ustDugum) && ustDugum != dugum)
                    ustDugum.Nodes.Add(dugum);
                else
                    Nodes.Add(dugum);
            }

            SelectedNode = Nodes.Count > 0 ? Nodes[0] : null;
            EndUpdate();
        }

        private IEnumerable<object> Satirlar()
        {
            var kaynak = _dataSource is IListSource listSource ? listSource.GetList() : _dataSource;
            return kaynak is IEnumerable liste ? liste.Cast<object>() : [];
        }

        private string Yazi(object satir)
        {
            var sutunlar = Columns.Where(x => x.Visible).OrderBy(x => x.VisibleIndex).ToList();
            if (sutunlar.Count == 0)
                return satir.ToString();
            return string.Join(" - ", sutunlar.Select(x => Deger(satir, x.FieldName)));
        }

        private static object Deger(object satir, string alan)
        {
            if (string.IsNullOrEmpty(alan))
                return null;
            return TypeDescriptor.GetProperties(satir)[alan]?.GetValue(satir);
        }
    }

    public enum ShowButtonModeEnum
    {
        Default,
        ShowForFocusedRow,
    }

    public enum DrawFocusRectStyle
    {
        CellFocus,
        RowFocus,
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class TreeListOptionsCustomization
    {
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowBandResizing { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ShowBandsInCustomizationForm { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }

    public class TreeListOptionsView
    {
        public bool ExpandButtonCentered { get; set; } = true;
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public bool ShowIndicator { get; set; } = true;
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int MinWidth { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Visible and VisibleIndex do not affect each other in this stub. A column given
        /// VisibleIndex 0 but left with Visible false adds nothing to the node text. In the
        /// TreeList, setting VisibleIndex to 0 or more shows a column and -1 hides it.
        /// </summary>
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns)
                Add(column);
        }
    }
}
