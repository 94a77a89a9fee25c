// Stand-in for TX Text Control's TextControl, written from the module's callers: a control that takes
// RTF, HTML or plain text and gives back the text. RTF is read by Windows Forms' RichTextBox.
using System;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TXTextControl
{
    public enum StringStreamType
    {
        PlainText,
        RichTextFormat,
        HTMLFormat
    }

    public enum AppendSettings
    {
        None
    }

    public enum ViewMode
    {
        Draft
    }

    public enum FontUnderlineStyle
    {
        None,
        Single
    }

    public class TextControl : Control
    {
        private readonly RichTextBox _document = new RichTextBox { Dock = DockStyle.Fill };

        public TextControl()
        {
            Controls.Add(_document);
        }

        /// <summary>
        /// The view mode is stored but has no effect on the RichTextBox.
        /// </summary>
        public ViewMode ViewMode { get; set; }

        public Selection Selection
        {
            get { return new Selection(_document); }
            set { _document.Select(value.Start, value.Length); }
        }

        public void Append(string text, StringStreamType type, AppendSettings settings)
        {
            _document.Select(_document.TextLength, 0);
            if (type == StringStreamType.RichTextFormat)
            {
                // Mono's RTF reader refuses white space in the colour table (the module's RTF wrapper has some).
                _document.SelectedRtf = Regex.Replace(text, @"\s*\{\\colortbl[^{}]*\}", m => Regex.Replace(m.Value, @"\s+", string.Empty));
            }
            else
            {
                // HTML is turned into plain text here: line breaks come from br, p, div, tr, li
                // and heading end tags, and all other markup and formatting is dropped. TX Text
                // Control imports HTML with its formatting.
                if (type == StringStreamType.HTMLFormat)
                {
                    text = Regex.Replace(text, @"\s*[\r\n]\s*", " ");
                    text = Regex.Replace(text, @"<(br|/p|/div|/tr|/li|/h\d)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
                    text = Regex.Replace(text, @"<(head|script|style)\b.*?</\1\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty)).Trim();
                }
                _document.SelectedText = text;
            }
        }

        public void Save(out string text, StringStreamType type)
        {
            if (type == StringStreamType.PlainText)
                text = _document.Text;
            else if (type == StringStreamType.RichTextFormat)
                text = _document.Rtf;
            else
                throw new NotSupportedException("Save supports plain text and RTF.");
        }
    }

    public class Selection
    {
        private readonly RichTextBox _document;
        private Font _font = Control.DefaultFont;

        public Selection(int start, int length)
        {
            Start = start;
            Length = length;
        }

        internal Selection(RichTextBox document)
        {
            _document = document;
            Start = document.SelectionStart;
            Length = document.SelectionLength;
        }

        internal int Start { get; private set; }
        internal int Length { get; private set; }

        public bool Bold
        {
            get { return Font.Bold; }
            set { SetStyle(FontStyle.Bold, value); }
        }

        public bool Italic
        {
            get { return Font.Italic; }
            set { SetStyle(FontStyle.Italic, value); }
        }

        public FontUnderlineStyle Underline
        {
            get { return Font.Underline ? FontUnderlineStyle.Single : FontUnderlineStyle.None; }
            set { SetStyle(FontStyle.Underline, value != FontUnderlineStyle.None); }
        }

        public string FontName
        {
            get { return Font.FontFamily.Name; }
            set { Font = new Font(value, Font.SizeInPoints, Font.Style, GraphicsUnit.Point); }
        }

        // In twips (twentieths of a point).
        public int FontSize
        {
            get { return (int)Math.Round(Font.SizeInPoints * 20); }
            set { Font = new Font(Font.FontFamily, value / 20f, Font.Style, GraphicsUnit.Point); }
        }

        private Font Font
        {
            get { return _document == null ? _font : _document.SelectionFont ?? _document.Font; }
            set
            {
                if (_document == null)
                    _font = value;
                else
                    _document.SelectionFont = value;
            }
        }

        private void SetStyle(FontStyle style, bool on)
        {
            Font = new Font(Font, on ? Font.Style | style : Font.Style & ~style);
        }
    }
}
