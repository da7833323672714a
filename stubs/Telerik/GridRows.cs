// Stand-in for Telerik RadControls for WinForms (not obtainable): the RadGridView rows and cells, thin wrappers
// over the DataGridView rows and cells of the grid (Rows[i].Cells[int|UniqueName].Value).
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class GridViewRowCollection
    {
        private readonly RadGridView grid;

        internal GridViewRowCollection(RadGridView grid)
        {
            this.grid = grid;
        }

        public int Count => grid.GridRows.Count;

        public GridViewRowInfo this[int index] => new GridViewRowInfo(grid, grid.GridRows[index]);

        public void Clear()
        {
            if (grid.DataSource != null)
                grid.DataSource = null;
            grid.GridRows.Clear();
        }

        /// <summary>Removes the row; a bound row is taken out of its data (Mono's DataGridView would remove the
        /// last row of a DataTable-bound grid and keep the data).</summary>
        public void RemoveAt(int index)
        {
            object item = grid.GridRows[index].DataBoundItem;
            if (item is System.Data.DataRowView view)
                view.Row.Table.Rows.Remove(view.Row);
            else if (item != null && grid.DataSource is System.Collections.IList list)
                list.Remove(item);
            else
                grid.GridRows.RemoveAt(index);
        }
    }

    public partial class GridViewRowInfo
    {
        private readonly RadGridView grid;
        internal readonly DataGridViewRow Row;

        internal GridViewRowInfo(RadGridView grid, DataGridViewRow row)
        {
            this.grid = grid;
            Row = row;
        }

        public GridViewCellInfoCollection Cells => new GridViewCellInfoCollection(grid, Row);

        public object Tag
        {
            get { return Row.Tag; }
            set { Row.Tag = value; }
        }

        public int Height
        {
            get { return Row.Height; }
            set { Row.Height = value; }
        }

        public int Index => Row.Index;

        public bool IsVisible => Row.Visible;

        public bool IsSelected
        {
            get { return Row.Selected; }
            set { Row.Selected = value; }
        }

        public bool IsCurrent
        {
            get { return grid.CurrentCellRowIndex == Row.Index; }
            set
            {
                if (value)
                    grid.MakeCurrent(Row.Index, -1);
            }
        }

        public GridViewInfo ViewInfo => new GridViewInfo(grid);
    }

    public partial class GridViewInfo
    {
        private readonly RadGridView grid;

        internal GridViewInfo(RadGridView grid)
        {
            this.grid = grid;
        }

        /// <summary>Index of the grid's current row, -1 when there is none.</summary>
        public int CurrentIndex => grid.CurrentCellRowIndex;
    }

    public partial class GridViewCellInfoCollection
    {
        private readonly RadGridView grid;
        private readonly DataGridViewRow row;

        internal GridViewCellInfoCollection(RadGridView grid, DataGridViewRow row)
        {
            this.grid = grid;
            this.row = row;
        }

        public GridViewCellInfo this[int index] => new GridViewCellInfo(grid, row.Cells[index]);

        public GridViewCellInfo this[string uniqueName] => new GridViewCellInfo(grid, row.Cells[uniqueName]);
    }

    public partial class GridViewCellInfo
    {
        private readonly RadGridView grid;
        private readonly DataGridViewCell cell;

        internal GridViewCellInfo(RadGridView grid, DataGridViewCell cell)
        {
            this.grid = grid;
            this.cell = cell;
        }

        /// <summary>The cell value; a check-box cell written with the text "True"/"False" stores the bool, and
        /// one never written reads false (callers read the mark of an untouched row with Value.ToString()).</summary>
        public object Value
        {
            get { return cell is DataGridViewCheckBoxCell && cell.Value == null ? false : cell.Value; }
            set
            {
                bool flag;
                if (cell is DataGridViewCheckBoxCell && value is string text && bool.TryParse(text, out flag))
                    value = flag;
                cell.Value = value;
            }
        }

        public bool Selected
        {
            get { return cell.Selected; }
            set { cell.Selected = value; }
        }

        public void BeginEdit()
        {
            grid.MakeCurrent(cell.RowIndex, cell.ColumnIndex);
            grid.BeginEdit(true);
        }
    }
}
