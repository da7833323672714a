// Stand-in for Telerik RadControls for WinForms (not obtainable): the RadGridView event arguments and delegates
// the program's handlers take.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
    public delegate void GridViewCellCancelEventHandler(object sender, GridViewCellCancelEventArgs e);
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);
    public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);
    public delegate void CurrentRowChangingEventHandler(object sender, CurrentRowChangingEventArgs e);
    public delegate void CurrentCellChangedEventHandler(object sender, CurrentCellChangedEventArgs e);
    public delegate void GridViewCustomSortingEventHandler(object sender, GridViewCustomSortingEventArgs e);
    public delegate void GridViewCreateRowEventHandler(object sender, GridViewCreateRowEventArgs e);
    public delegate void CommandCellClickEventHandler(object sender, EventArgs e);

    public partial class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }
        public int ColumnIndex { get; }
    }

    public partial class GridViewCellCancelEventArgs : CancelEventArgs
    {
        public GridViewCellCancelEventArgs(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }
        public int ColumnIndex { get; }
    }

    public partial class GridCellElement
    {
        internal GridCellElement(Font font)
        {
            Font = font;
        }

        public Font Font { get; set; }
    }

    public partial class GridDataCellElement : GridCellElement
    {
        internal GridDataCellElement(int rowIndex) : base(null)
        {
            RowIndex = rowIndex;
        }

        public int RowIndex { get; }
    }

    public partial class CellFormattingEventArgs : EventArgs
    {
        internal CellFormattingEventArgs(GridCellElement cellElement)
        {
            CellElement = cellElement;
        }

        public GridCellElement CellElement { get; }
    }

    public partial class RowFormattingEventArgs : EventArgs
    {
    }

    public partial class CurrentRowChangingEventArgs : EventArgs
    {
        internal CurrentRowChangingEventArgs(GridViewRowInfo currentRow)
        {
            CurrentRow = currentRow;
        }

        public GridViewRowInfo CurrentRow { get; }
    }

    public partial class CurrentCellChangedEventArgs : EventArgs
    {
    }

    public partial class GridViewCreateRowEventArgs : EventArgs
    {
    }

    public partial class GridViewCustomSortingEventArgs : EventArgs
    {
        internal GridViewCustomSortingEventArgs(GridViewColumn column, object cellValue1, object cellValue2)
        {
            Column = column;
            CellValue1 = cellValue1;
            CellValue2 = cellValue2;
        }

        public GridViewColumn Column { get; }
        public object CellValue1 { get; }
        public object CellValue2 { get; }
        public int SortResult { get; set; }
    }
}
