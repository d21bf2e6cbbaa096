// Replacement for the ObjectListView library (BrightIdeasSoftware), written for this program from how its forms call it:
// only the members those forms use. Each added model object becomes one row (an OLVListItem); each
// OLVColumn's cell shows the model's public property named by its AspectName, read by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum ColumnSelectBehaviour { None, Submenu }

        /// <summary>Every column the designer registers; the shown ones are in Columns.</summary>
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();

        // Set by the designers and kept; they change nothing in how rows are shown here.
        public bool CellEditUseWholeCell { get; set; }
        public Color HighlightBackgroundColor { get; set; }
        public Color HighlightForegroundColor { get; set; }
        public bool HeaderUsesThemes { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool IncludeColumnHeadersInCopy { get; set; }
        public int RowHeight { get; set; } = -1;
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool UseSubItemCheckBoxes { get; set; }

        /// <summary>Kept only: the rows are always real items, so the underlying list stays non-virtual.</summary>
        public new bool VirtualMode { get; set; }

        /// <summary>The first selected row, or null.</summary>
        public OLVListItem SelectedItem => SelectedItems.Count > 0 ? SelectedItems[0] as OLVListItem : null;

        public void AddObject(object model) => AddObjects(new[] { model });

        public void AddObjects(ICollection models)
        {
            if (models == null) return;
            BeginUpdate();
            try
            {
                foreach (object model in models)
                {
                    var item = new OLVListItem(model);
                    Fill(item);
                    Items.Add(item);
                }
            }
            finally { EndUpdate(); }
        }

        public void ClearObjects() => Items.Clear();

        /// <summary>Re-reads the cells of the model's row (same object reference).</summary>
        public void RefreshObject(object model)
        {
            var item = Find(model);
            if (item != null) Fill(item);
        }

        public void EnsureModelVisible(object model)
        {
            var item = Find(model);
            if (item != null) EnsureVisible(item.Index);
        }

        OLVListItem Find(object model)
        {
            foreach (ListViewItem i in Items)
                if (i is OLVListItem o && ReferenceEquals(o.RowObject, model)) return o;
            return null;
        }

        void Fill(OLVListItem item)
        {
            int n = Math.Max(1, Columns.Count);
            while (item.SubItems.Count < n) item.SubItems.Add("");
            for (int c = 0; c < Columns.Count; c++)
                item.SubItems[c].Text = (Columns[c] as OLVColumn)?.GetText(item.RowObject) ?? "";
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitFreeSpace();
        }

        /// <summary>A FillsFreeSpace column takes the width the others leave, never below its MinimumWidth.</summary>
        void FitFreeSpace()
        {
            OLVColumn fill = null;
            int others = 0;
            foreach (ColumnHeader h in Columns)
                if (fill == null && h is OLVColumn o && o.FillsFreeSpace) fill = o; else others += h.Width;
            if (fill != null) fill.Width = Math.Max(fill.MinimumWidth, ClientSize.Width - others);
        }

        public void BeginInit() { }
        public void EndInit() => FitFreeSpace();
    }

    public class FastObjectListView : ObjectListView { }

    public class OLVColumn : ColumnHeader
    {
        /// <summary>Name of the model's public property shown in this column.</summary>
        public string AspectName { get; set; }
        public bool FillsFreeSpace { get; set; }
        public int MinimumWidth { get; set; }

        internal string GetText(object model)
        {
            if (model == null || string.IsNullOrEmpty(AspectName)) return "";
            var p = model.GetType().GetProperty(AspectName);
            return p?.GetValue(model, null)?.ToString() ?? "";
        }
    }

    /// <summary>A row, carrying the model object it shows.</summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object model) { RowObject = model; }
        public object RowObject { get; }
    }
}
