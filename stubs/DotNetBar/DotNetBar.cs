// Stands in for DevComponents.DotNetBar (Office2007Form, ExpandablePanel, ExpandableSplitter and
// the enums the designer names). Colours and styles are only kept; expanding shows or hides.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eColorSchemePart
    {
        None, PanelBackground, PanelBackground2, BarDockedBorder, ItemText, PanelBorder, PanelText,
        BarBackground, ItemPressedBackground, ItemPressedBackground2
    }

    public enum eCollapseDirection { LeftToRight, RightToLeft, TopToBottom, BottomToTop }

    public enum eDotNetBarStyle { Office2007 }

    public enum eBorderType { None, SingleLine, RaisedInner }

    public class Office2007Form : Form
    {
    }

    public class SchemeColor
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class PanelStyle
    {
        public StringAlignment Alignment { get; set; }
        public SchemeColor BackColor1 { get; } = new SchemeColor();
        public SchemeColor BackColor2 { get; } = new SchemeColor();
        public SchemeColor BorderColor { get; } = new SchemeColor();
        public SchemeColor ForeColor { get; } = new SchemeColor();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    public class ExpandedChangeEventArgs : EventArgs
    {
        public ExpandedChangeEventArgs(bool expanded)
        {
            Expanded = expanded;
        }

        public bool Expanded { get; }
    }

    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    // Collapsing hides the whole panel, so the controls docked after it move up into its place.
    public class ExpandablePanel : Panel
    {
        private bool expanded = true;

        public event ExpandChangeEventHandler ExpandedChanged;

        public Color CanvasColor { get; set; }
        public eCollapseDirection CollapseDirection { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public PanelStyle Style { get; } = new PanelStyle();
        public PanelStyle TitleStyle { get; } = new PanelStyle();

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value == expanded)
                    return;
                expanded = value;
                Visible = value;
                ExpandedChanged?.Invoke(this, new ExpandedChangeEventArgs(value));
            }
        }
    }

    // A click toggles Expanded; dragging still resizes the expandable control while it is expanded.
    public class ExpandableSplitter : Splitter
    {
        private bool expanded = true;
        private bool dragged;
        private Point down;

        public Control ExpandableControl { get; set; }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                if (ExpandableControl is ExpandablePanel)
                    ((ExpandablePanel)ExpandableControl).Expanded = value;
                else if (ExpandableControl != null)
                    ExpandableControl.Visible = value;
            }
        }

        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        // While collapsed there is nothing to resize, so the base Splitter does not see the mouse.
        // A press that moved before release is a drag: it resizes and does not toggle.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            down = MousePosition;
            dragged = false;
            if (expanded)
                base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && (Math.Abs(MousePosition.X - down.X) > 2 || Math.Abs(MousePosition.Y - down.Y) > 2))
                dragged = true;
            if (expanded)
                base.OnMouseMove(e);
        }

        // Toggles on every release without a drag, so a quick second click (a double click) counts
        // too; the Click event is still raised by the base Control.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (expanded)
                base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && !dragged)
                Expanded = !Expanded;
        }
    }
}
