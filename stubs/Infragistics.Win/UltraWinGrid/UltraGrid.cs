// Stand-in for the Infragistics grid control (Infragistics.Win.UltraWinGrid.UltraGrid), written from
// the module's callers. It shows band 0 of its DataSource in a DataGridView: one row per item, the
// designer's visible columns in VisiblePosition order, check boxes that the user ticks, header check
// boxes, header-click sorting and, with FilterUIType.FilterRow, a row of filter drop-downs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : UserControl, ISupportInitialize
    {
        private static readonly object AllValue = new object();
        private readonly DataGridView _view = new DataGridView();
        private readonly Panel _filterRow = new Panel();
        private readonly UltraGridLayout _layout = new UltraGridLayout();
        private readonly RowsCollection _rows;
        private readonly Dictionary<UltraGridColumn, ColumnFilter> _filters = new Dictionary<UltraGridColumn, ColumnFilter>();
        private readonly Dictionary<UltraGridColumn, string> _filterTexts = new Dictionary<UltraGridColumn, string>();
        private List<UltraGridColumn> _shown = new List<UltraGridColumn>();
        private object _dataSource;
        private IList _list;
        private bool _initializing;
        private bool _updating;
        private UltraGridRow _activeRow;
        private UltraGridCell _activeCell;
        private UltraGridColumn _sortColumn;
        private bool _sortDescending;
        private Font _boldFont;

        public UltraGrid()
        {
            _rows = new RowsCollection(this);
            _view.Dock = DockStyle.Fill;
            // Only Boolean cells change in this stub, by click or Space, because the view is
            // read-only, whereas the Infragistics grid lets the user edit cells in place unless
            // activation or the layout forbids it.
            _view.ReadOnly = true;
            _view.AllowUserToAddRows = false;
            _view.AllowUserToDeleteRows = false;
            _view.AllowUserToResizeRows = false;
            _view.RowHeadersVisible = false;
            _view.MultiSelect = false;
            _view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _view.BackgroundColor = SystemColors.Window;
            _view.CurrentCellChanged += OnCurrentCellChanged;
            _view.CellMouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    UserToggle(CellAt(e.RowIndex, e.ColumnIndex));
                }
            };
            _view.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Space && _activeCell != null)
                {
                    UserToggle(_activeCell);
                    e.Handled = true;
                }
            };
            _view.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && DoubleClickRow != null)
                {
                    DoubleClickRow(this, new DoubleClickRowEventArgs());
                }
            };
            _view.ColumnHeaderMouseClick += OnHeaderClick;
            _view.CellPainting += OnCellPainting;
            _view.ColumnWidthChanged += (s, e) => PlaceFilterBoxes();
            _view.Scroll += (s, e) => PlaceFilterBoxes();
            _view.Layout += (s, e) => PlaceFilterBoxes();
            _filterRow.Dock = DockStyle.Top;
            _filterRow.Visible = false;
            Controls.Add(_view);
            Controls.Add(_filterRow);
        }

        #region Public surface
        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event CellEventHandler CellChange;
        public event AfterHeaderCheckStateChangedEventHandler AfterHeaderCheckStateChanged;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event BeforeRowFilterChangedEventHandler BeforeRowFilterChanged;
        public event AfterRowFilterDropDownPopulateEventHandler AfterRowFilterDropDownPopulate;

        public UltraGridLayout DisplayLayout { get { return _layout; } }
        public RowsCollection Rows { get { return _rows; } }
        /// <summary>
        /// Nothing in this stub reads UseOsThemes, so the view draws the same whatever it holds,
        /// unlike the Infragistics grid, which uses it to choose between themed drawing and its
        /// own.
        /// </summary>
        public DefaultableBoolean UseOsThemes { get; set; }
        public UltraGridCell ActiveCell { get { return _activeCell; } }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (!_initializing)
                {
                    Bind();
                }
            }
        }

        public UltraGridRow ActiveRow
        {
            get { return _activeRow; }
            set
            {
                _activeRow = value;
                _activeCell = null;
                ShowCurrent();
            }
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            Bind();
        }
        #endregion

        #region Binding
        internal UltraGridBand Band
        {
            get
            {
                UltraGridBand band = _layout.Bands.Items.FirstOrDefault(b => b.ParentIndex < 0);
                if (band == null)
                {
                    band = new UltraGridBand("Band 0", -1) { FromData = true };
                    _layout.Bands.Items.Insert(0, band);
                }
                return band;
            }
        }

        private void Bind()
        {
            IBindingList old = _list as IBindingList;
            if (old != null)
            {
                old.ListChanged -= OnListChanged;
            }
            IListSource source = _dataSource as IListSource;
            _list = _dataSource as IList ?? (source != null ? source.GetList() : null);
            IBindingList bindingList = _list as IBindingList;
            if (bindingList != null)
            {
                bindingList.ListChanged += OnListChanged;
            }
            _filters.Clear();
            _filterTexts.Clear();
            UpdateColumns();
            if (InitializeLayout != null)
            {
                InitializeLayout(this, new InitializeLayoutEventArgs(_layout));
            }
            UltraGridColumn sorted = Band.Columns.Items.FirstOrDefault(c => c.InitialSort != SortIndicator.None);
            _sortColumn = sorted;
            _sortDescending = sorted != null && sorted.InitialSort == SortIndicator.Descending;
            BuildViewColumns();
            Reload(false);
        }

        /// <summary>Binds the band's columns to the item properties of the same name and adds the
        /// properties the band lacks (hidden when the designer made the band). Returns whether the
        /// shown columns may have changed.</summary>
        private bool UpdateColumns()
        {
            UltraGridBand band = Band;
            bool changed = false;
            PropertyDescriptorCollection properties = _list != null ? ListBindingHelper.GetListItemProperties(_list) : new PropertyDescriptorCollection(null);
            foreach (UltraGridColumn column in band.Columns.Items)
            {
                column.Property = properties.Find(column.Key, false);
                if (column.Property != null && column.DataType != column.Property.PropertyType)
                {
                    column.DataType = column.Property.PropertyType;
                    changed = true;
                }
            }
            foreach (PropertyDescriptor property in properties)
            {
                if (band.Columns.Find(property.Name) == null)
                {
                    UltraGridColumn column = new UltraGridColumn(property.Name) { Property = property, DataType = property.PropertyType, Hidden = !band.FromData };
                    band.Columns.Items.Add(column);
                    changed |= band.FromData;
                }
            }
            return changed;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < _list.Count)
            {
                UltraGridRow row = _rows.Items.FirstOrDefault(r => ReferenceEquals(r.ListObject, _list[e.NewIndex]));
                if (row != null)
                {
                    FillRow(row);
                    return;
                }
            }
            ListChangedType type = e.ListChangedType;
            bool schema = type == ListChangedType.Reset || type == ListChangedType.PropertyDescriptorAdded
                || type == ListChangedType.PropertyDescriptorDeleted || type == ListChangedType.PropertyDescriptorChanged;
            if (schema && UpdateColumns())
            {
                BuildViewColumns();
            }
            Reload(false);
        }

        /// <summary>Makes the rows follow the list: a row is kept (with its unbound values) while its
        /// item stays; InitializeRow runs for new rows, or for all rows when all is set.</summary>
        internal void Reload(bool all)
        {
            List<UltraGridRow> oldRows = _rows.Items;
            List<UltraGridRow> rows = new List<UltraGridRow>();
            List<UltraGridRow> initialize = new List<UltraGridRow>();
            if (_list != null)
            {
                foreach (object item in _list)
                {
                    int index = oldRows.FindIndex(r => ReferenceEquals(r.ListObject, item));
                    UltraGridRow row = index >= 0 ? oldRows[index] : new UltraGridRow(this, item);
                    if (index >= 0)
                    {
                        oldRows.RemoveAt(index);
                    }
                    rows.Add(row);
                    if (all || index < 0)
                    {
                        initialize.Add(row);
                    }
                }
            }
            _rows.Items = rows;
            Sort();
            if (InitializeRow != null)
            {
                foreach (UltraGridRow row in _rows.Items.Where(initialize.Contains))
                {
                    InitializeRow(this, new InitializeRowEventArgs(row));
                }
            }
            RefreshView();
        }
        #endregion

        #region View
        private void BuildViewColumns()
        {
            _updating = true;
            _view.Rows.Clear();
            _view.Columns.Clear();
            // Chapter columns, which carry child lists, are left out and no child rows are ever
            // built, whereas the Infragistics grid shows child bands as rows that expand under
            // each parent row.
            _shown = Band.Columns.Items.Where(c => !c.Hidden && !c.IsChapter).OrderBy(c => c.Header.VisiblePosition).ToList();
            foreach (UltraGridColumn column in _shown)
            {
                DataGridViewColumn viewColumn = column.IsCheckBox ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                viewColumn.Name = column.Key;
                viewColumn.HeaderText = column.Header.Caption ?? column.Key;
                viewColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                viewColumn.Width = Math.Max(column.Width > 0 ? column.Width : 100, column.HasHeaderCheckBox ? 24 : 5);
                viewColumn.FillWeight = viewColumn.Width;
                _view.Columns.Add(viewColumn);
            }
            if (_layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns)
            {
                _view.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            else if (_layout.AutoFitStyle == AutoFitStyle.ExtendLastColumn && _view.Columns.Count > 0)
            {
                _view.Columns[_view.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            BuildFilterRow();
            _updating = false;
        }

        private void RefreshView()
        {
            _updating = true;
            _view.Rows.Clear();
            foreach (UltraGridRow row in _rows.Items)
            {
                row.ViewRow = null;
                if (_view.Columns.Count > 0 && IsFilteredIn(row))
                {
                    row.ViewRow = _view.Rows[_view.Rows.Add()];
                    row.ViewRow.Tag = row;
                    FillRow(row);
                }
            }
            foreach (DataGridViewColumn viewColumn in _view.Columns)
            {
                viewColumn.HeaderCell.SortGlyphDirection = _sortColumn == null || viewColumn.Name != _sortColumn.Key ? SortOrder.None
                    : _sortDescending ? SortOrder.Descending : SortOrder.Ascending;
            }
            _updating = false;
            // An active row that is filtered out passes to the first row shown (the callers read
            // ActiveRow whenever a row is shown).
            if (_activeRow != null && (_activeRow.ViewRow == null || !_rows.Items.Contains(_activeRow)))
            {
                _activeRow = _view.Rows.Count > 0 ? _view.Rows[0].Tag as UltraGridRow : null;
                _activeCell = null;
            }
            ShowCurrent();
            foreach (ComboBox box in _filterRow.Controls.OfType<ComboBox>())
            {
                PopulateFilter(box, (UltraGridColumn)box.Tag, false);
            }
            PlaceFilterBoxes();
        }

        private void FillRow(UltraGridRow row)
        {
            if (row.ViewRow == null)
            {
                return;
            }
            for (int i = 0; i < _shown.Count; i++)
            {
                UltraGridCell cell = row.Cells.Get(_shown[i]);
                DataGridViewCell viewCell = row.ViewRow.Cells[i];
                object value = cell.Value;
                viewCell.Value = _shown[i].IsCheckBox ? (object)(value is bool && (bool)value) : _shown[i].FormatValue(value);
                DefaultableBoolean bold = cell.Appearance.FontData.Bold != DefaultableBoolean.Default ? cell.Appearance.FontData.Bold : _shown[i].CellAppearance.FontData.Bold;
                _boldFont = _boldFont ?? new Font(_view.Font, FontStyle.Bold);
                viewCell.Style.Font = bold == DefaultableBoolean.True ? _boldFont : null;
                viewCell.Style.ForeColor = cell.Activation == Activation.Disabled ? SystemColors.GrayText : Color.Empty;
            }
        }

        private void ShowCurrent()
        {
            _updating = true;
            if (_activeRow != null && _activeRow.ViewRow != null && _view.Columns.Count > 0)
            {
                int column = _activeCell != null ? Math.Max(0, _shown.IndexOf(_activeCell.Column)) : 0;
                _view.CurrentCell = _activeRow.ViewRow.Cells[column];
            }
            else
            {
                _view.CurrentCell = null;
                _view.ClearSelection();
            }
            _updating = false;
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (_updating)
            {
                return;
            }
            DataGridViewCell current = _view.CurrentCell;
            _activeRow = current != null ? _view.Rows[current.RowIndex].Tag as UltraGridRow : null;
            _activeCell = _activeRow != null ? CellAt(current.RowIndex, current.ColumnIndex) : null;
        }

        private UltraGridCell CellAt(int rowIndex, int columnIndex)
        {
            UltraGridRow row = _view.Rows[rowIndex].Tag as UltraGridRow;
            return row != null ? row.Cells.Get(_shown[columnIndex]) : null;
        }

        internal void OnCellValueChanged(UltraGridCell cell)
        {
            FillRow(cell.Row);
            if (cell.Column.HasHeaderCheckBox)
            {
                _view.Invalidate();
            }
        }
        #endregion

        #region Check boxes and sorting
        /// <summary>A user tick: CellChange is raised while the cell still holds its old value, then
        /// the new value is committed.</summary>
        private void UserToggle(UltraGridCell cell)
        {
            if (cell == null || !cell.IsEditable)
            {
                return;
            }
            CheckState before = HeaderState(cell.Column);
            bool value = !(cell.Value is bool && (bool)cell.Value);
            if (CellChange != null)
            {
                CellChange(this, new CellEventArgs(cell));
            }
            cell.Value = value;
            if (cell.Column.HasHeaderCheckBox && HeaderState(cell.Column) != before && AfterHeaderCheckStateChanged != null)
            {
                AfterHeaderCheckStateChanged(this, new AfterHeaderCheckStateChangedEventArgs());
            }
        }

        private CheckState HeaderState(UltraGridColumn column)
        {
            List<UltraGridCell> cells = _rows.Items.Select(r => r.Cells.Get(column)).Where(c => c.Activation != Activation.Disabled).ToList();
            int ticked = cells.Count(c => c.Value is bool && (bool)c.Value);
            return ticked == 0 ? CheckState.Unchecked : ticked == cells.Count ? CheckState.Checked : CheckState.Indeterminate;
        }

        private void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0)
            {
                return;
            }
            UltraGridColumn column = _shown[e.ColumnIndex];
            if (column.HasHeaderCheckBox)
            {
                bool value = HeaderState(column) != CheckState.Checked;
                foreach (UltraGridRow row in _rows.Items)
                {
                    UltraGridCell cell = row.Cells.Get(column);
                    if (cell.IsEditable)
                    {
                        cell.Value = value;
                    }
                }
                _view.Invalidate();
                if (AfterHeaderCheckStateChanged != null)
                {
                    AfterHeaderCheckStateChanged(this, new AfterHeaderCheckStateChangedEventArgs());
                }
                return;
            }
            _sortDescending = _sortColumn == column && !_sortDescending;
            _sortColumn = column;
            Sort();
            RefreshView();
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1 || e.ColumnIndex < 0 || !_shown[e.ColumnIndex].HasHeaderCheckBox)
            {
                return;
            }
            e.PaintBackground(e.CellBounds, false);
            Rectangle box = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13);
            CheckState state = HeaderState(_shown[e.ColumnIndex]);
            if (state == CheckState.Indeterminate)
            {
                ControlPaint.DrawMixedCheckBox(e.Graphics, box, ButtonState.Checked);
            }
            else
            {
                ControlPaint.DrawCheckBox(e.Graphics, box, state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal);
            }
            e.Handled = true;
        }

        /// <summary>Stable sort of the rows by the sort column, through its SortComparer (given the two
        /// cells) when it has one.</summary>
        private void Sort()
        {
            UltraGridColumn column = _sortColumn;
            if (column == null)
            {
                return;
            }
            IComparer<UltraGridRow> comparer = Comparer<UltraGridRow>.Create((a, b) => CompareCells(a.Cells.Get(column), b.Cells.Get(column)));
            _rows.Items = (_sortDescending ? _rows.Items.OrderByDescending(r => r, comparer) : _rows.Items.OrderBy(r => r, comparer)).ToList();
        }

        private static int CompareCells(UltraGridCell x, UltraGridCell y)
        {
            if (x.Column.SortComparer != null)
            {
                return x.Column.SortComparer.Compare(x, y);
            }
            return CompareValues(x.Value, y.Value);
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            if (a is IComparable && a.GetType() == b.GetType())
            {
                return ((IComparable)a).CompareTo(b);
            }
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }
        #endregion

        #region Filter row
        internal bool IsFilteredIn(UltraGridRow row)
        {
            return _filters.Values.All(f => f.FilterConditions.Items.All(c => c.MeetsCriteria(row)));
        }

        private void BuildFilterRow()
        {
            _filterRow.Controls.Clear();
            _filterRow.Visible = HasFilterRow;
            if (!HasFilterRow)
            {
                return;
            }
            foreach (UltraGridColumn column in _shown)
            {
                // Each filter cell here is a fixed drop-down list of the column's values and
                // yields only an equality filter, while the filter row of the Infragistics grid
                // also accepts typed text and lets the user pick the comparison operator.
                ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Tag = column };
                box.DropDown += (s, e) => PopulateFilter(box, column, true);
                box.SelectionChangeCommitted += (s, e) => ChangeFilter(column, box.SelectedItem as ValueListItem);
                _filterRow.Controls.Add(box);
                _filterRow.Height = box.PreferredHeight + 2;
            }
        }

        /// <summary>Fills a filter drop-down with (All) and the column's distinct values; when it opens
        /// the form may change the list in AfterRowFilterDropDownPopulate.</summary>
        private void PopulateFilter(ComboBox box, UltraGridColumn column, bool opening)
        {
            ValueList valueList = new ValueList();
            valueList.ValueListItems.Add(new ValueListItem(AllValue, "(All)"));
            IEnumerable<object> values = _rows.Items.Select(r => r.Cells.Get(column).Value).Where(v => v != null && !(v is DBNull));
            foreach (object value in values.Distinct().OrderBy(v => v, Comparer<object>.Create(CompareValues)))
            {
                valueList.ValueListItems.Add(new ValueListItem(value, column.FormatValue(value)));
            }
            if (opening && AfterRowFilterDropDownPopulate != null)
            {
                AfterRowFilterDropDownPopulate(this, new AfterRowFilterDropDownPopulateEventArgs(column, valueList));
            }
            string text;
            _filterTexts.TryGetValue(column, out text);
            box.Items.Clear();
            box.Items.AddRange(valueList.ValueListItems.Items.ToArray());
            box.SelectedIndex = valueList.ValueListItems.Items.FindIndex(i => i.DisplayText == text);
        }

        /// <summary>A choice gives the column a filter with one Equals condition ((All) none); the form
        /// may replace the conditions in BeforeRowFilterChanged before the rows are filtered.</summary>
        private void ChangeFilter(UltraGridColumn column, ValueListItem item)
        {
            ColumnFilter filter = new ColumnFilter(column);
            bool all = item == null || item.DataValue == AllValue;
            if (!all)
            {
                filter.FilterConditions.Add(new FilterCondition(column, FilterComparisonOperator.Equals, item.DataValue));
            }
            if (BeforeRowFilterChanged != null)
            {
                BeforeRowFilterChanged(this, new BeforeRowFilterChangedEventArgs(filter));
            }
            _filters[column] = filter;
            _filterTexts[column] = all ? null : item.DisplayText;
            RefreshView();
        }

        private bool HasFilterRow
        {
            get { return _layout.Override.FilterUIType == FilterUIType.FilterRow; }
        }

        private void PlaceFilterBoxes()
        {
            foreach (ComboBox box in _filterRow.Controls.OfType<ComboBox>())
            {
                int index = _shown.IndexOf((UltraGridColumn)box.Tag);
                Rectangle rect = index >= 0 && index < _view.Columns.Count ? _view.GetColumnDisplayRectangle(index, false) : Rectangle.Empty;
                box.Visible = rect.Width > 0;
                box.SetBounds(_view.Left + rect.X, 1, rect.Width, box.Height);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            IBindingList bindingList = _list as IBindingList;
            if (disposing && bindingList != null)
            {
                bindingList.ListChanged -= OnListChanged;
            }
            if (disposing && _boldFont != null)
            {
                _boldFont.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
