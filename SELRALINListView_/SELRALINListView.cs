using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SELRALINListView_
{
    /// <summary>
    /// 정렬되는 리스트뷰. 행은 ISortColumnIndex 열을 BSortASC 순서로 정렬하고,
    /// 열 머리를 누르면 그 열로, 같은 열을 다시 누르면 반대로 정렬한다.
    /// </summary>
    public class SELRALINListView : ListView
    {
        private bool m_bSortASC = true;
        private int m_iSortColumnIndex = 0;
        private bool m_bHideColumns = false;
        private List<ColumnHeader> m_hiddenColumns = new List<ColumnHeader>();
        private readonly Dictionary<ColumnHeader, int> m_hiddenWidths = new Dictionary<ColumnHeader, int>();

        public SELRALINListView()
        {
            // Setting the sorter makes the list sort at once and keep later additions in order.
            // The comparer reads the sort column and direction from this control on every
            // comparison.
            ListViewItemSorter = new ItemComparer(this);
        }

        public bool BSortASC
        {
            get { return m_bSortASC; }
            set { m_bSortASC = value; }
        }

        /// <summary>
        /// Neither setter re-sorts, so call DoSorting afterwards. A column index beyond an item's
        /// subitems reads that cell as an empty string.
        /// </summary>
        public int ISortColumnIndex
        {
            get { return m_iSortColumnIndex; }
            set { m_iSortColumnIndex = value; }
        }

        public string GroupLabelText { get; set; }
        public bool ShowGroupLabel { get; set; }
        public Image ToolStripImage { get; set; }
        public bool VisibleTsMenu { get; set; }
        public ToolStrip TsMenu { get; set; }
        public bool GroupsGUIs { get; set; }
        public bool HighLightSelectItem { get; set; }

        /// <summary>
        /// true이면 HiddenColumns의 열을 숨긴다(너비 0). false이면 원래 너비로 되돌린다.
        /// </summary>
        public bool HideColumns
        {
            get { return m_bHideColumns; }
            set
            {
                m_bHideColumns = value;
                ApplyHiddenColumns();
            }
        }

        public List<ColumnHeader> HiddenColumns
        {
            get { return m_hiddenColumns; }
            set
            {
                m_hiddenColumns = value ?? new List<ColumnHeader>();
                ApplyHiddenColumns();
            }
        }

        private void ApplyHiddenColumns()
        {
            foreach (ColumnHeader ch in m_hiddenColumns)
            {
                // A column already in m_hiddenWidths is skipped, so hiding twice keeps the saved
                // width instead of saving 0. Only columns hidden here get restored.
                if (m_bHideColumns && !m_hiddenWidths.ContainsKey(ch))
                {
                    m_hiddenWidths[ch] = ch.Width;
                    ch.Width = 0;
                }
                else if (!m_bHideColumns && m_hiddenWidths.ContainsKey(ch))
                {
                    ch.Width = m_hiddenWidths[ch];
                    m_hiddenWidths.Remove(ch);
                }
            }
        }

        /// <summary>
        /// 지금의 정렬 열과 방향으로 다시 정렬한다.
        /// </summary>
        public void DoSorting()
        {
            Sort();
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            // A new column always starts ascending. Only a repeat click on the same column flips
            // the direction.
            if (e.Column == m_iSortColumnIndex)
            {
                m_bSortASC = !m_bSortASC;
            }
            else
            {
                m_iSortColumnIndex = e.Column;
                m_bSortASC = true;
            }
            // Sorting happens before base raises ColumnClick, so handlers see the new order.
            DoSorting();
            base.OnColumnClick(e);
        }

        /// <summary>
        /// 두 칸이 모두 숫자이면 숫자로, 모두 날짜이면 날짜로, 아니면 글자로 비교한다.
        /// </summary>
        private class ItemComparer : IComparer
        {
            private readonly SELRALINListView m_owner;

            public ItemComparer(SELRALINListView owner)
            {
                m_owner = owner;
            }

            public int Compare(object x, object y)
            {
                int result = CompareText(CellText((ListViewItem)x), CellText((ListViewItem)y));
                return m_owner.BSortASC ? result : -result;
            }

            private string CellText(ListViewItem item)
            {
                int index = m_owner.ISortColumnIndex;
                return index >= 0 && index < item.SubItems.Count ? item.SubItems[index].Text : "";
            }

            private static int CompareText(string a, string b)
            {
                double da, db;
                // Both cells must parse for a numeric compare, so "9" comes before "10" here,
                // though as text "10" comes first. A number against a word falls through to text
                // order.
                if (double.TryParse(a, NumberStyles.Any, CultureInfo.CurrentCulture, out da)
                    && double.TryParse(b, NumberStyles.Any, CultureInfo.CurrentCulture, out db))
                    return da.CompareTo(db);
                DateTime ta, tb;
                if (DateTime.TryParse(a, out ta) && DateTime.TryParse(b, out tb))
                    return ta.CompareTo(tb);
                return string.Compare(a, b, StringComparison.CurrentCulture);
            }
        }
    }

    /// <summary>
    /// 너비와 정렬을 한 번에 정하는 열 머리. visible이 false이면 너비 0으로 숨긴다.
    /// </summary>
    public class ColHeader : ColumnHeader
    {
        public ColHeader(string text, int width, HorizontalAlignment alignment, bool visible)
        {
            Text = text;
            // A column built with visible false is created at width 0, so the given width is not
            // kept for HideColumns to restore.
            Width = visible ? width : 0;
            TextAlign = alignment;
        }
    }
}
