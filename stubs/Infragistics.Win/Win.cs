// Stand-in for the Infragistics Windows Forms library (namespace Infragistics.Win), written from the
// module's callers: shared enums, appearance values and the value list used by drop-downs.
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, Solid, Dotted }
    public enum GradientStyle { Default, Horizontal, Vertical }
    public enum GradientAlignment { Default, Element }
    public enum TextTrimming { Default, EllipsisCharacter }
    public enum HeaderStyle { Default, WindowsXPCommand }
    public enum DropDownStyle { Default, DropDown, DropDownList }

    /// <summary>Appearance settings; kept as values, only FontData.Bold is drawn.</summary>
    public class Appearance
    {
        private readonly FontData _fontData = new FontData();
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public string TextHAlignAsString { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public FontData FontData { get { return _fontData; } }
    }

    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }
    }

    /// <summary>An entry of a drop-down: the value it stands for and the text shown.</summary>
    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; private set; }
        public string DisplayText { get; private set; }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    public class ValueListItemsCollection
    {
        internal readonly List<ValueListItem> Items = new List<ValueListItem>();

        public int Count { get { return Items.Count; } }
        public object[] All { get { return Items.ToArray(); } }

        public void Add(ValueListItem item)
        {
            Items.Add(item);
        }

        public void Clear()
        {
            Items.Clear();
        }

        public void CopyTo(ValueListItem[] array, int index)
        {
            Items.CopyTo(array, index);
        }
    }

    public class ValueList
    {
        private readonly ValueListItemsCollection _items = new ValueListItemsCollection();
        public ValueListItemsCollection ValueListItems { get { return _items; } }
    }
}
