// Stand-in for the Infragistics misc controls (namespace Infragistics.Win.Misc), written from the
// module's callers: a label, and a group box whose header collapses and expands its panel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraLabel : Label
    {
    }

    public class UltraExpandableGroupBoxPanel : Panel
    {
    }

    /// <summary>A group box whose header (with its +/- box) collapses the group to the header or
    /// expands it to ExpandedSize when clicked.</summary>
    public class UltraExpandableGroupBox : Control, ISupportInitialize
    {
        private bool _expanded = true;

        public UltraExpandableGroupBox()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Size ExpandedSize { get; set; }

        private int HeaderHeight
        {
            get { return Font.Height + 4; }
        }

        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(3, HeaderHeight, Math.Max(0, Width - 6), Math.Max(0, Height - HeaderHeight - 3)); }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas the Infragistics control uses
        /// them to hold back its setup until the designer has set every property.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Y > HeaderHeight)
            {
                return;
            }
            // Toggling here raises no events, unlike the Infragistics group box and its
            // ExpandedStateChanged event.
            _expanded = !_expanded;
            foreach (Control child in Controls)
            {
                child.Visible = _expanded;
            }
            Height = _expanded ? (ExpandedSize.Height > 0 ? ExpandedSize.Height : Height) : HeaderHeight + 3;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int middle = HeaderHeight / 2;
            g.DrawRectangle(SystemPens.ControlDark, 0, middle, Width - 1, Height - middle - 1);
            Rectangle box = new Rectangle(6, middle - 5, 10, 10);
            g.FillRectangle(SystemBrushes.Window, box);
            g.DrawRectangle(SystemPens.ControlDark, box);
            g.DrawLine(SystemPens.ControlText, box.Left + 2, box.Top + 5, box.Right - 2, box.Top + 5);
            if (!_expanded)
            {
                g.DrawLine(SystemPens.ControlText, box.Left + 5, box.Top + 2, box.Left + 5, box.Bottom - 2);
            }
            Size text = TextRenderer.MeasureText(Text, Font);
            g.FillRectangle(new SolidBrush(BackColor), 19, 0, text.Width, HeaderHeight);
            TextRenderer.DrawText(g, Text, Font, new Point(19, (HeaderHeight - text.Height) / 2), ForeColor);
        }
    }
}
