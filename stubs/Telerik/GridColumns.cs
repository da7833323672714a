// Stand-in for Telerik RadControls for WinForms (not obtainable): the RadGridView columns (text, check box,
// image, command), their collection, conditional formatting and the grouping/sorting expression lists. Each
// column object owns the DataGridViewColumn that shows it; UniqueName is its Name, FieldName its
// DataPropertyName.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum RadSortOrder { None, Ascending, Descending }

    [Flags]
    public enum CustomDataOperation { None = 0, Sorting = 1, Filtering = 2, Grouping = 4, Add = 8, Sum = 16 }

    public enum GridViewAutoSizeColumnsMode { None, Fill, DisplayedCells }

    public enum ConditionTypes { None, Equal, NotEqual, StartsWith, EndsWith, Contains, NotContains, Greater, GreaterOrEqual, Less, LessOrEqual, Between, NotBetween }

    public partial class GridViewColumn
    {
        public RadSortOrder SortOrder { get; internal set; }
    }

    public partial class GridViewDataColumn : GridViewColumn
    {
        internal readonly DataGridViewColumn GridColumn;

        internal GridViewDataColumn(DataGridViewColumn gridColumn)
        {
            GridColumn = gridColumn;
            GridColumn.Tag = this;
        }

        internal static GridViewDataColumn For(DataGridViewColumn column)
        {
            return column.Tag as GridViewDataColumn ?? new GridViewDataColumn(column);
        }

        public ConditionalFormattingObjectCollection ConditionalFormattingObjectList { get; } = new ConditionalFormattingObjectCollection();

        public string UniqueName
        {
            get { return GridColumn.Name; }
            set { GridColumn.Name = value; }
        }

        public string FieldName
        {
            get { return GridColumn.DataPropertyName; }
            set { GridColumn.DataPropertyName = value; }
        }

        public string HeaderText
        {
            get { return GridColumn.HeaderText; }
            set { GridColumn.HeaderText = value; }
        }

        public bool IsVisible
        {
            get { return GridColumn.Visible; }
            set { GridColumn.Visible = value; }
        }

        public bool ReadOnly
        {
            get { return GridColumn.ReadOnly; }
            set { GridColumn.ReadOnly = value; }
        }

        public int Width
        {
            get { return GridColumn.Width; }
            set
            {
                GridColumn.Width = Math.Max(value, GridColumn.MinimumWidth);
                GridColumn.FillWeight = GridColumn.Width;
            }
        }

        public ContentAlignment TextAlignment
        {
            get { return (ContentAlignment)GridColumn.DefaultCellStyle.Alignment; }
            set { GridColumn.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)value; }
        }

        public Type DataType
        {
            get { return GridColumn.ValueType; }
            set { GridColumn.ValueType = value; }
        }

        /// <summary>Composite format such as "{0}%", applied when the cell is shown.</summary>
        public string FormatString { get; set; }

        public CustomDataOperation CustomDataOperation { get; set; }
    }

    public partial class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() : base(new DataGridViewTextBoxColumn())
        {
        }

        public bool Multiline
        {
            get { return GridColumn.DefaultCellStyle.WrapMode == DataGridViewTriState.True; }
            set { GridColumn.DefaultCellStyle.WrapMode = value ? DataGridViewTriState.True : DataGridViewTriState.NotSet; }
        }
    }

    public partial class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() : base(new DataGridViewCheckBoxColumn { ValueType = typeof(bool) })
        {
        }
    }

    public partial class GridViewImageColumn : GridViewDataColumn
    {
        public GridViewImageColumn() : base(new DataGridViewImageColumn())
        {
            GridColumn.DefaultCellStyle.NullValue = null;
        }

        public ImageLayout ImageLayout
        {
            get { return ((DataGridViewImageColumn)GridColumn).ImageLayout == DataGridViewImageCellLayout.Stretch ? ImageLayout.Stretch : ImageLayout.None; }
            set
            {
                ((DataGridViewImageColumn)GridColumn).ImageLayout =
                    value == ImageLayout.Stretch ? DataGridViewImageCellLayout.Stretch
                    : value == ImageLayout.Zoom ? DataGridViewImageCellLayout.Zoom
                    : DataGridViewImageCellLayout.Normal;
            }
        }
    }

    public partial class GridViewCommandColumn : GridViewDataColumn
    {
        public GridViewCommandColumn() : base(new DataGridViewButtonColumn())
        {
        }

        public string DefaultText
        {
            get { return ((DataGridViewButtonColumn)GridColumn).Text; }
            set { ((DataGridViewButtonColumn)GridColumn).Text = value; }
        }

        public bool UseDefaultText
        {
            get { return ((DataGridViewButtonColumn)GridColumn).UseColumnTextForButtonValue; }
            set { ((DataGridViewButtonColumn)GridColumn).UseColumnTextForButtonValue = value; }
        }
    }

    /// <summary>The grid's columns in display-model order, including those generated by data binding.</summary>
    public partial class GridViewColumnCollection
    {
        private readonly RadGridView grid;

        internal GridViewColumnCollection(RadGridView grid)
        {
            this.grid = grid;
        }

        public int Count => grid.GridColumns.Count;

        public GridViewDataColumn this[int index] => GridViewDataColumn.For(grid.GridColumns[index]);

        public GridViewDataColumn this[string uniqueName]
        {
            get
            {
                DataGridViewColumn column = grid.GridColumns[uniqueName];
                return column == null ? null : GridViewDataColumn.For(column);
            }
        }

        public void Add(GridViewDataColumn column)
        {
            grid.GridColumns.Add(column.GridColumn);
            grid.ApplySortMode(column.GridColumn);
        }
    }

    public partial class ConditionalFormattingObject
    {
        public ConditionalFormattingObject()
        {
        }

        public ConditionalFormattingObject(string name, ConditionTypes type, string tvalue1, string tvalue2, bool applyToRow)
        {
            Name = name;
            ConditionType = type;
            TValue1 = tvalue1;
            TValue2 = tvalue2;
            ApplyToRow = applyToRow;
        }

        public string Name { get; set; }
        public ConditionTypes ConditionType { get; set; }
        public string TValue1 { get; set; }
        public string TValue2 { get; set; }
        public bool ApplyToRow { get; set; }
        public Color CellForeColor { get; set; }
        public Color CellBackColor { get; set; }
        public Color RowForeColor { get; set; }
        public Color RowBackColor { get; set; }

        internal bool Matches(object value)
        {
            string text = value == null ? "" : value.ToString();
            string t1 = TValue1 ?? "";
            switch (ConditionType)
            {
                case ConditionTypes.Equal: return text == t1;
                case ConditionTypes.NotEqual: return text != t1;
                case ConditionTypes.Contains: return t1.Length > 0 && text.Contains(t1);
                case ConditionTypes.Greater:
                    double a, b;
                    if (double.TryParse(text, out a) && double.TryParse(t1, out b))
                        return a > b;
                    return string.CompareOrdinal(text, t1) > 0;
                default: return false;
            }
        }
    }

    public partial class ConditionalFormattingObjectCollection
    {
        internal readonly List<ConditionalFormattingObject> Items = new List<ConditionalFormattingObject>();

        public int Count => Items.Count;

        public void Add(ConditionalFormattingObject item) => Items.Add(item);
    }

    /// <summary>Grouping is shown by Telerik only; the list is kept (row order is never affected).</summary>
    public partial class GridGroupByExpression
    {
        public string Expression { get; set; }
    }

    public partial class GridGroupByExpressionCollection
    {
        private readonly List<GridGroupByExpression> items = new List<GridGroupByExpression>();

        public int Count => items.Count;

        public void Add(GridGroupByExpression item) => items.Add(item);

        public void Clear() => items.Clear();
    }

    public partial class GridSortExpressionCollection
    {
        private readonly RadGridView grid;

        internal GridSortExpressionCollection(RadGridView grid)
        {
            this.grid = grid;
        }

        /// <summary>Forgets the current sort (column order and header glyph).</summary>
        public void Clear() => grid.ClearSort();
    }
}
