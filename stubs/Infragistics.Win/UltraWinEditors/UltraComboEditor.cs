// Stand-in for the Infragistics combo editor (Infragistics.Win.UltraWinEditors.UltraComboEditor),
// written from the module's callers: a ComboBox whose items come from DataSource through
// DisplayMember and ValueMember.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraComboEditor : Control, ISupportInitialize
    {
        private readonly ComboBox _combo = new ComboBox();
        private readonly List<ValueListItem> _items = new List<ValueListItem>();
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;
        private DropDownStyle _dropDownStyle;
        private int _index = -1;
        private bool _filling;
        private bool _readOnly;

        public UltraComboEditor()
        {
            _combo.Dock = DockStyle.Fill;
            _combo.SelectedIndexChanged += (s, e) => SetIndex(_combo.SelectedIndex);
            _combo.TextChanged += (s, e) => SetIndex(FindText());
            Controls.Add(_combo);
            Height = _combo.PreferredHeight;
        }

        /// <summary>Raised when Value changes.</summary>
        public event EventHandler ValueChanged;
        /// <summary>Raised when SelectedIndex changes.</summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// DataMember is stored but Fill never reads it, so a DataSet source is not narrowed to one
        /// table as it is in the Infragistics editor.
        /// </summary>
        public string DataMember { get; set; }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Fill();
            }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set
            {
                _displayMember = value;
                Fill();
            }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set
            {
                _valueMember = value;
                Fill();
            }
        }

        public DropDownStyle DropDownStyle
        {
            get { return _dropDownStyle; }
            set
            {
                _dropDownStyle = value;
                _combo.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        /// <summary>A read-only editor shows its value but the user cannot change it.</summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                // In this stub, read-only disables the inner ComboBox and greys it out, while the
                // Infragistics editor stays enabled and only blocks changes.
                _combo.Enabled = !value;
            }
        }

        public int SelectedIndex
        {
            get { return _index; }
            set
            {
                _combo.SelectedIndex = value;
                SetIndex(value);
            }
        }

        public ValueListItem SelectedItem
        {
            get { return _index >= 0 ? _items[_index] : null; }
        }

        /// <summary>The ValueMember value of the selected item; null when none is selected.</summary>
        public object Value
        {
            // Value has no setter in this stub, unlike the Infragistics editor, where setting
            // Value selects the item with that data value.
            get { return SelectedItem != null ? SelectedItem.DataValue : null; }
        }

        public override string Text
        {
            get { return _combo.Text; }
            set { _combo.Text = value; }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing here, so each DataSource, DisplayMember or ValueMember
        /// set during designer setup rebuilds the items at once, where the Infragistics editor
        /// defers that work until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Builds the items from DataSource; nothing is selected afterwards.</summary>
        private void Fill()
        {
            _filling = true;
            _items.Clear();
            IListSource source = _dataSource as IListSource;
            IEnumerable list = _dataSource as IEnumerable ?? (source != null ? source.GetList() : null);
            if (list != null && !(list is string))
            {
                foreach (object item in list)
                {
                    _items.Add(new ValueListItem(Member(item, _valueMember), Convert.ToString(Member(item, _displayMember))));
                }
            }
            _combo.Items.Clear();
            _combo.Items.AddRange(_items.ToArray());
            _combo.SelectedIndex = -1;
            _combo.Text = string.Empty;
            _filling = false;
            SetIndex(-1);
        }

        private static object Member(object item, string name)
        {
            PropertyDescriptor property = string.IsNullOrEmpty(name) ? null : TypeDescriptor.GetProperties(item).Find(name, true);
            return property != null ? property.GetValue(item) : item;
        }

        private int FindText()
        {
            int index = _combo.SelectedIndex;
            if (index >= 0 && index < _items.Count && _items[index].DisplayText == _combo.Text)
            {
                return index;
            }
            return _items.FindIndex(i => string.Equals(i.DisplayText, _combo.Text, StringComparison.CurrentCultureIgnoreCase));
        }

        private void SetIndex(int index)
        {
            if (_filling || index == _index || index >= _items.Count)
            {
                return;
            }
            object oldValue = Value;
            _index = index;
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
            if (!object.Equals(oldValue, Value) && ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
