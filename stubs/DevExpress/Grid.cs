// Stands in for DevExpress XtraGrid: a DataGridView over a DataTable copy of the bound list, filtered through DataView.RowFilter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class RealTimeSource : Component
    {
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem
    {
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnDataEventArgs : EventArgs
    {
        public GridColumn Column { get; set; }
        public bool IsGetData { get; set; }
        public bool IsSetData => !IsGetData;
        public object Value { get; set; }
        public int ListSourceRowIndex { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl
    {
        // Virtual mode: every cell is read and written through MainView, by the column's field name.
        internal readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, RowHeadersVisible = false };
        private object dataSource;
        private GridView mainView;

        public GridControl()
        {
            Controls.Add(Grid);
            Grid.CellValueNeeded += (s, e) => e.Value = MainView.GetRowCellValue(e.RowIndex, Grid.Columns[e.ColumnIndex].Name);
            Grid.CellValuePushed += (s, e) => MainView.SetUnbound(e.RowIndex, Grid.Columns[e.ColumnIndex].Name, e.Value);
            Grid.CellContentClick += (s, e) => Grid.EndEdit();
        }

        /// <summary>
        /// The value must be an IBindingList here or the cast throws; DevExpress also binds plain
        /// lists, arrays and DataTables.
        /// </summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                ((IBindingList)value).ListChanged += (s, e) => MainView?.Reload();
                MainView?.Reload();
            }
        }

        public GridView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                value.GridControl = this;
                value.Reload();
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView
    {
        private DataTable table = new DataTable();
        private DataView view;
        private string filter = "";

        public GridView()
        {
            view = new DataView(table);
        }

        public GridControl GridControl { get; set; }
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event EventHandler ColumnFilterChanged;

        public int RowCount => view.Count;

        /// <summary>
        /// The string is applied as a DataView.RowFilter, so it uses DataColumn expression syntax,
        /// whereas DevExpress parses it in its own criteria language.
        /// </summary>
        public string ActiveFilterString
        {
            get => filter;
            set
            {
                if (value == filter) return;
                view.RowFilter = filter = value;
                EndUpdate();
                ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Does nothing here, whereas in DevExpress it holds back view updates until EndUpdate;
        /// EndUpdate here still resets the row count and repaints on its own.
        /// </summary>
        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
            if (GridControl == null || GridControl.Grid.ColumnCount == 0) return;
            GridControl.Grid.RowCount = view.Count;
            GridControl.Grid.Invalidate();
        }

        public void BestFitColumns()
        {
            GridControl.Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var col = Unbound(fieldName);
            if (col != null) return Raise(col, rowHandle, true, null).Value;
            object v = view[rowHandle][fieldName];
            return v is DBNull ? null : v;
        }

        internal void SetUnbound(int rowHandle, string fieldName, object value)
        {
            Raise(Unbound(fieldName), rowHandle, false, value);
        }

        // Copies every public property of the bound items into a new table and rebuilds the shown columns.
        internal void Reload()
        {
            if (GridControl?.DataSource == null) return;
            var props = ListBindingHelper.GetListItemProperties(GridControl.DataSource).Cast<PropertyDescriptor>().ToList();
            table = new DataTable();
            props.ForEach(p => table.Columns.Add(p.Name, p.PropertyType));
            foreach (object item in (IList)GridControl.DataSource)
            {
                table.Rows.Add(props.Select(p => p.GetValue(item)).ToArray());
            }
            view = new DataView(table) { RowFilter = filter };
            var grid = GridControl.Grid;
            grid.RowCount = 0;
            grid.Columns.Clear();
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                var col = c.UnboundType == UnboundColumnType.Boolean ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                col.Name = c.FieldName;
                col.HeaderText = c.Caption ?? c.FieldName;
                col.ReadOnly = c.UnboundType == UnboundColumnType.Bound;
                grid.Columns.Add(col);
            }
            EndUpdate();
        }

        private GridColumn Unbound(string fieldName)
        {
            return Columns.FirstOrDefault(c => c.FieldName == fieldName && c.UnboundType != UnboundColumnType.Bound);
        }

        private CustomColumnDataEventArgs Raise(GridColumn col, int rowHandle, bool get, object value)
        {
            var e = new CustomColumnDataEventArgs { Column = col, IsGetData = get, Value = value, ListSourceRowIndex = table.Rows.IndexOf(view[rowHandle].Row) };
            CustomUnboundColumnData?.Invoke(this, e);
            return e;
        }
    }
}
