// Stand-in for the commercial C1.Win.C1FlexGrid grid, which no package registry serves: only the
// members that the editor calls, handing the grid's work on to WinForms' DataGridView.
// Row 0 is the fixed header row (its texts are the column headers); data row r is the
// DataGridView's row r - 1.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum AllowDraggingEnum { None }

    public enum AllowSortingEnum { None }

    public enum AllowResizingEnum { None }

    public enum TextAlignEnum { LeftCenter, CenterCenter }

    public class CellRange
    {
        public int r1;
        public int r2;
    }

    public class CellStyle
    {
        public TextAlignEnum TextAlign { get; set; }
    }

    public class CellStyleCollection
    {
        private readonly Dictionary<string, CellStyle> m_Styles = new Dictionary<string, CellStyle>();

        public CellStyle this[string name] { get { return m_Styles[name]; } }

        public CellStyle Add(string name)
        {
            m_Styles[name] = new CellStyle();
            return m_Styles[name];
        }
    }

    public class RowCollection
    {
        private readonly DataGridView m_Grid;

        internal RowCollection(DataGridView grid) { m_Grid = grid; }

        /// <summary>The header row counts, so the DataGridView holds one row fewer.</summary>
        public int Count
        {
            get { return m_Grid.RowCount + 1; }
            set { m_Grid.RowCount = value - 1; }
        }

        public int DefaultSize
        {
            get { return m_Grid.RowTemplate.Height; }
            set
            {
                m_Grid.RowTemplate.Height = value;
                foreach (DataGridViewRow row in m_Grid.Rows)
                {
                    row.Height = value;
                }
            }
        }
    }

    public class ColumnCollection
    {
        private readonly DataGridView m_Grid;

        internal ColumnCollection(DataGridView grid) { m_Grid = grid; }

        public int Count
        {
            get { return m_Grid.ColumnCount; }
            set { m_Grid.ColumnCount = value; }
        }

        public DataGridViewColumn this[int col] { get { return m_Grid.Columns[col]; } }
    }

    public class C1FlexGrid : DataGridView
    {
        public C1FlexGrid()
        {
            // A DataGridView takes rows only once it has a column.
            ColumnCount = 1;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            Styles = new CellStyleCollection();
        }

        public new RowCollection Rows { get; private set; }

        public ColumnCollection Cols { get; private set; }

        public CellStyleCollection Styles { get; private set; }

        /// <summary>The grid's column layout as the designer writes it; the columns come from Cols.</summary>
        public string ColumnInfo { get; set; }

        public AllowSortingEnum AllowSorting { get; set; }

        public AllowDraggingEnum AllowDragging
        {
            set { AllowUserToOrderColumns = AllowDraggingEnum.None != value; }
        }

        public AllowResizingEnum AllowResizing
        {
            set { AllowUserToResizeColumns = AllowUserToResizeRows = AllowResizingEnum.None != value; }
        }

        public bool AllowEditing
        {
            get { return !ReadOnly; }
            set { ReadOnly = !value; }
        }

        /// <summary>The current data row, from 1; -1 when there is none.</summary>
        public int Row
        {
            get { return null == CurrentCell ? -1 : CurrentCell.RowIndex + 1; }
        }

        /// <summary>The selected data rows, r1 &lt;= r2; the current row when none is selected.</summary>
        public CellRange Selection
        {
            get
            {
                List<int> rows = SelectedRows.Cast<DataGridViewRow>().Select(row => row.Index + 1).ToList();
                if (0 == rows.Count)
                {
                    rows.Add(Row);
                }
                return new CellRange { r1 = rows.Min(), r2 = rows.Max() };
            }
        }

        public new object this[int row, int col]
        {
            get { return 0 == row ? Columns[col].HeaderText : base.Rows[row - 1].Cells[col].Value; }
            set
            {
                if (0 == row)
                {
                    Columns[col].HeaderText = (string)value;
                }
                else
                {
                    base.Rows[row - 1].Cells[col].Value = value;
                }
            }
        }

        public object GetData(int row, int col)
        {
            return this[row, col];
        }

        public void SetCellStyle(int row, int col, string styleName)
        {
            DataGridViewCellStyle style = 0 == row ? Columns[col].HeaderCell.Style : base.Rows[row - 1].Cells[col].Style;
            style.Alignment = TextAlignEnum.CenterCenter == Styles[styleName].TextAlign
                ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            e.Column.SortMode = AllowSortingEnum.None == AllowSorting
                ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
            base.OnColumnAdded(e);
        }

        // Enter leaves the current row where it is; its KeyPress '\r' goes on to the handlers.
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            return Keys.Enter == e.KeyData || base.ProcessDataGridViewKey(e);
        }
    }
}
