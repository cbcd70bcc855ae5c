// Stands in for the MyXPButton library: a Button clipped to an ellipse, with an outline, when
// BtnShape is Ellipse.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyXPButton
{
    public class emunType
    {
        public enum BtnShape { Rectangle, Ellipse }

        public enum XPStyle { Default }
    }

    public class MyXPButton : Button
    {
        private emunType.BtnShape shape = emunType.BtnShape.Rectangle;

        public emunType.XPStyle BtnStyle { get; set; }
        public Point AdjustImageLocation { get; set; }

        public emunType.BtnShape BtnShape
        {
            get { return shape; }
            set
            {
                shape = value;
                UpdateRegion();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateRegion();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (shape == emunType.BtnShape.Ellipse)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.DrawEllipse(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            }
        }

        private void UpdateRegion()
        {
            if (shape != emunType.BtnShape.Ellipse)
            {
                Region = null;
                return;
            }
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(0, 0, Width, Height);
            Region = new Region(path);
        }
    }
}
