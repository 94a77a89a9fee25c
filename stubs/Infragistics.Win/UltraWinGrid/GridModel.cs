// Stand-in for the Infragistics grid (namespace Infragistics.Win.UltraWinGrid), written from the
// module's callers: layout settings, bands, columns, rows, cells, filters and the grid's events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The enums of this stub hold only some members of the Infragistics ones; Activation, for one,
    /// lacks ActivateOnly and NoEdit.
    /// </summary>
    public enum Activation { AllowEdit, Disabled }
    public enum ViewStyle { Default, SingleBand }
    public enum ViewStyleBand { Default, OutlookGroupBy }
    public enum ScrollStyle { Default, Immediate }
    public enum ScrollBounds { Default, ScrollToFill }
    public enum HeaderClickAction { Default, SortMulti }
    public enum CellClickAction { Default, Edit, EditAndSelectText }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum AllowAddNew { Default, Yes, No }
    public enum SortIndicator { None, Ascending, Descending }
    public enum HeaderCheckBoxVisibility { Default, Always }
    public enum HeaderCheckBoxAlignment { Default, Center }
    public enum ColumnStyle { Default, CheckBox, Date }
    public enum SelectType { Default, Single }
    public enum RowSizing { Default, AutoFree }
    public enum FilterUIType { Default, FilterRow }
    public enum RefreshRow { ReloadData }
    public enum FilterComparisonOperator { Equals }

    #region Layout
    public class UltraGridLayout
    {
        private readonly BandsCollection _bands = new BandsCollection();
        private readonly GroupByBox _groupByBox = new GroupByBox();
        private readonly UltraGridOverride _override = new UltraGridOverride();

        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public GroupByBox GroupByBox { get { return _groupByBox; } }
        public UltraGridOverride Override { get { return _override; } }
        public BandsCollection Bands { get { return _bands; } }
        public BandsCollection BandsSerializer { get { return _bands; } }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public int CellPadding { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public RowSizing RowSizing { get; set; }
        public SelectType SelectTypeRow { get; set; }
    }

    public class BandsCollection
    {
        internal readonly List<UltraGridBand> Items = new List<UltraGridBand>();

        public UltraGridBand this[int index] { get { return Items[index]; } }

        public void Add(UltraGridBand band)
        {
            Items.Add(band);
        }
    }

    /// <summary>One level of the data; band 0 (parent -1) is the one shown. Its columns come from the
    /// designer, the item properties it lacks are added hidden when the grid binds.</summary>
    public class UltraGridBand
    {
        private readonly ColumnsCollection _columns = new ColumnsCollection();

        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            ParentIndex = parentIndex;
        }

        internal string Key { get; private set; }
        internal int ParentIndex { get; private set; }
        internal bool FromData { get; set; }
        public ColumnsCollection Columns { get { return _columns; } }
    }

    public class ColumnsCollection
    {
        internal readonly List<UltraGridColumn> Items = new List<UltraGridColumn>();

        public UltraGridColumn this[int index] { get { return Items[index]; } }

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = Find(key);
                if (column == null)
                {
                    throw new ArgumentException("No column with key '" + key + "'.", "key");
                }
                return column;
            }
        }

        public void AddRange(object[] columns)
        {
            Items.AddRange(columns.Cast<UltraGridColumn>());
        }

        internal UltraGridColumn Find(string key)
        {
            return Items.FirstOrDefault(c => c.Key == key);
        }
    }

    /// <summary>A column: bound when the items have a property named Key, otherwise an unbound column
    /// whose values the rows keep.</summary>
    public class UltraGridColumn
    {
        private readonly ColumnHeader _header = new ColumnHeader();
        private readonly Appearance _cellAppearance = new Appearance();

        public UltraGridColumn(string key) : this(key, -1, null, 0, SortIndicator.None, false)
        {
        }

        public UltraGridColumn(string key, int unboundIndex) : this(key, unboundIndex, null, 0, SortIndicator.None, false)
        {
        }

        /// <summary>
        /// Only key and sortIndicator are kept; unboundIndex, valueList, sortIndex and groupBy are
        /// ignored, whereas the Infragistics designer constructor applies them to the column.
        /// </summary>
        public UltraGridColumn(string key, int unboundIndex, object valueList, int sortIndex, SortIndicator sortIndicator, bool groupBy)
        {
            Key = key;
            InitialSort = sortIndicator;
            DataType = typeof(object);
        }

        public string Key { get; private set; }
        public ColumnHeader Header { get { return _header; } }
        public Appearance CellAppearance { get { return _cellAppearance; } }
        public bool Hidden { get; set; }
        public int Width { get; set; }
        public int MaxWidth { get; set; }
        public Activation CellActivation { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public Type DataType { get; set; }
        public string Format { get; set; }
        public ColumnStyle Style { get; set; }
        public IComparer SortComparer { get; set; }
        internal SortIndicator InitialSort { get; private set; }
        internal PropertyDescriptor Property { get; set; }

        internal bool IsCheckBox
        {
            get { return Style == ColumnStyle.CheckBox || DataType == typeof(bool) || DataType == typeof(bool?); }
        }

        internal bool IsChapter
        {
            get { return DataType != typeof(string) && DataType != typeof(byte[]) && typeof(IEnumerable).IsAssignableFrom(DataType); }
        }

        internal bool HasHeaderCheckBox
        {
            get { return Header.CheckBoxVisibility == HeaderCheckBoxVisibility.Always && IsCheckBox; }
        }

        internal string FormatValue(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            IFormattable formattable = value as IFormattable;
            return !string.IsNullOrEmpty(Format) && formattable != null ? formattable.ToString(Format, null) : value.ToString();
        }
    }

    public class ColumnHeader
    {
        public string Caption { get; set; }
        public int VisiblePosition { get; set; }
        public HeaderCheckBoxAlignment CheckBoxAlignment { get; set; }
        public HeaderCheckBoxVisibility CheckBoxVisibility { get; set; }
    }
    #endregion

    #region Rows and cells
    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid _grid;
        internal List<UltraGridRow> Items = new List<UltraGridRow>();

        internal RowsCollection(UltraGrid grid)
        {
            _grid = grid;
        }

        public int Count { get { return Items.Count; } }
        public int FilteredInRowCount { get { return Items.Count(_grid.IsFilteredIn); } }

        public UltraGridRow[] GetFilteredInNonGroupByRows()
        {
            return Items.Where(_grid.IsFilteredIn).ToArray();
        }

        /// <summary>Reads the data source again and raises InitializeRow for every row.</summary>
        public void Refresh(RefreshRow action)
        {
            // The action argument is ignored, and each call reloads the whole grid.
            _grid.Reload(true);
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            return Items.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraGridRow
    {
        private readonly CellsCollection _cells;
        internal readonly Dictionary<UltraGridColumn, object> UnboundValues = new Dictionary<UltraGridColumn, object>();

        internal UltraGridRow(UltraGrid grid, object listObject)
        {
            Grid = grid;
            ListObject = listObject;
            _cells = new CellsCollection(this);
        }

        internal UltraGrid Grid { get; private set; }
        internal System.Windows.Forms.DataGridViewRow ViewRow { get; set; }
        public object ListObject { get; private set; }
        /// <summary>
        /// IsDataRow is fixed at true in this stub, which builds no group-by rows, while the
        /// Infragistics grid gives false for group-by and other special rows.
        /// </summary>
        public bool IsDataRow { get { return true; } }
        public CellsCollection Cells { get { return _cells; } }

        public bool Selected
        {
            // Selection lives on the backing DataGridView row, so a row without one reads false
            // and ignores a set, unlike an Infragistics row, which keeps its own selected state.
            get { return ViewRow != null && ViewRow.Selected; }
            set
            {
                if (ViewRow != null)
                {
                    ViewRow.Selected = value;
                }
            }
        }
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow _row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> _cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row)
        {
            _row = row;
        }

        public UltraGridCell this[string key] { get { return Get(_row.Grid.Band.Columns[key]); } }

        internal UltraGridCell Get(UltraGridColumn column)
        {
            UltraGridCell cell;
            if (!_cells.TryGetValue(column, out cell))
            {
                cell = new UltraGridCell(_row, column);
                _cells.Add(column, cell);
            }
            return cell;
        }

        public IEnumerator<UltraGridCell> GetEnumerator()
        {
            return _row.Grid.Band.Columns.Items.Select(Get).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A cell: Value reads and writes the item's property, or the row's own value for an
    /// unbound column (a value type's default until set).</summary>
    public class UltraGridCell
    {
        private readonly Appearance _appearance = new Appearance();

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        public Activation Activation { get; set; }
        public Appearance Appearance { get { return _appearance; } }

        public object Value
        {
            get
            {
                if (Column.Property != null)
                {
                    return Column.Property.GetValue(Row.ListObject);
                }
                object value;
                if (!Row.UnboundValues.TryGetValue(Column, out value))
                {
                    value = Column.DataType.IsValueType ? Activator.CreateInstance(Column.DataType) : null;
                }
                return value;
            }
            set
            {
                if (Column.Property != null)
                {
                    Column.Property.SetValue(Row.ListObject, value);
                }
                else
                {
                    Row.UnboundValues[Column] = value;
                }
                Row.Grid.OnCellValueChanged(this);
            }
        }

        internal bool IsEditable
        {
            // Only check-box cells count as editable in this stub; the Infragistics grid also
            // edits text and other cells whose activation allows it.
            get { return Column.IsCheckBox && Column.CellActivation != Activation.Disabled && Activation != Activation.Disabled; }
        }
    }
    #endregion

    #region Filters
    /// <summary>A condition of a column filter; the grid calls MeetsCriteria for each row, and a
    /// subclass may override it.</summary>
    public class FilterCondition
    {
        public FilterCondition(UltraGridColumn column, FilterComparisonOperator comparisonOperator, object compareValue)
        {
            Column = column;
            ComparisonOperator = comparisonOperator;
            CompareValue = compareValue;
        }

        public UltraGridColumn Column { get; private set; }
        public FilterComparisonOperator ComparisonOperator { get; private set; }
        public object CompareValue { get; private set; }

        public virtual bool MeetsCriteria(UltraGridRow row)
        {
            // ComparisonOperator is never read, so each condition is an equality test that treats
            // null and DBNull as the same blank, while the Infragistics condition applies its
            // operator.
            object value = row.Cells.Get(Column).Value;
            bool blank = value == null || value is DBNull;
            bool blankCompare = CompareValue == null || CompareValue is DBNull;
            return blank || blankCompare ? blank == blankCompare : object.Equals(value, CompareValue);
        }
    }

    public class FilterConditionsCollection
    {
        internal readonly List<FilterCondition> Items = new List<FilterCondition>();

        public object[] All { get { return Items.ToArray(); } }

        public void Add(FilterCondition condition)
        {
            Items.Add(condition);
        }

        public void Clear()
        {
            Items.Clear();
        }
    }

    /// <summary>The filter of one column: a row is filtered in when it meets every condition.</summary>
    public class ColumnFilter
    {
        private readonly FilterConditionsCollection _conditions = new FilterConditionsCollection();

        internal ColumnFilter(UltraGridColumn column)
        {
            Column = column;
        }

        public UltraGridColumn Column { get; private set; }
        public FilterConditionsCollection FilterConditions { get { return _conditions; } }
    }
    #endregion

    #region Events
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void AfterHeaderCheckStateChangedEventHandler(object sender, AfterHeaderCheckStateChangedEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void BeforeRowFilterChangedEventHandler(object sender, BeforeRowFilterChangedEventArgs e);
    public delegate void AfterRowFilterDropDownPopulateEventHandler(object sender, AfterRowFilterDropDownPopulateEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        internal InitializeLayoutEventArgs(UltraGridLayout layout)
        {
            Layout = layout;
        }

        public UltraGridLayout Layout { get; private set; }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        internal InitializeRowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; private set; }
    }

    public class CellEventArgs : EventArgs
    {
        internal CellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; private set; }
    }

    /// <summary>
    /// Empty in this stub; the Infragistics arguments of this event carry the column whose header
    /// check box changed.
    /// </summary>
    public class AfterHeaderCheckStateChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Empty in this stub; the Infragistics arguments of this event carry the double-clicked Row.
    /// </summary>
    public class DoubleClickRowEventArgs : EventArgs
    {
    }

    public class BeforeRowFilterChangedEventArgs : EventArgs
    {
        internal BeforeRowFilterChangedEventArgs(ColumnFilter newColumnFilter)
        {
            NewColumnFilter = newColumnFilter;
        }

        public ColumnFilter NewColumnFilter { get; private set; }
    }

    public class AfterRowFilterDropDownPopulateEventArgs : EventArgs
    {
        internal AfterRowFilterDropDownPopulateEventArgs(UltraGridColumn column, ValueList valueList)
        {
            Column = column;
            ValueList = valueList;
        }

        public UltraGridColumn Column { get; private set; }
        public ValueList ValueList { get; private set; }
    }
    #endregion
}
