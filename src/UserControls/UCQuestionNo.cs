/*
 * Draws a round numbered tile itself. Each property setter invalidates the control so that a
 * change repaints at once, and OnPaint picks the fill from the DisplayMode flags, the border and
 * inset from IconSize, and the underline from IsShowLine. A click is passed on through
 * ClickHandler after the normal Click event.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Wellazo.Exams.DataAccess;

namespace Wellazo.Exams.Dratetra.UserControls
{
    /// <summary>
    /// A question's number tile: white while not done, blue once done, red when wrong; a line under
    /// the number marks the question, and the large size shows the current one.
    /// </summary>
    public class UCQuestionNo : UserControl
    {
        private int no;
        private IconSize iconSize;
        private bool isShowLine;
        private DisplayMode displayMode;

        public event EventHandler ClickHandler;

        public UCQuestionNo()
        {
            // Double buffering, with all painting done in WM_PAINT, avoids flicker; ResizeRedraw
            // repaints on every size change, because the circle scales with the control.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(32, 32);
            Cursor = Cursors.Hand;
        }

        public int No
        {
            get { return no; }
            set { no = value; Invalidate(); }
        }

        public IconSize IconSize
        {
            get { return iconSize; }
            set { iconSize = value; Invalidate(); }
        }

        public bool IsShowLine
        {
            get { return isShowLine; }
            set { isShowLine = value; Invalidate(); }
        }

        public DisplayMode DisplayMode
        {
            get { return displayMode; }
            set { displayMode = value; Invalidate(); }
        }

        public Question Question { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ClickHandler != null)
            {
                ClickHandler(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A small tile shrinks by an eighth of its shorter side on each edge, so a 30×30 tile
            // has an inset of 3 and a circle 23 pixels across. A large tile uses the whole area
            // less one pixel, which keeps the pen's right and bottom edge inside.
            int inset = IconSize == IconSize.Large ? 0 : Math.Min(Width, Height) / 8;
            var box = new Rectangle(inset, inset, Width - 2 * inset - 1, Height - 2 * inset - 1);
            // The flags are tested with &, so a value with both Error and Done set draws red.
            Color fill = (DisplayMode & DisplayMode.Error) != 0 ? Color.FromArgb(230, 70, 60)
                : (DisplayMode & DisplayMode.Done) != 0 ? Color.FromArgb(0, 150, 230) : Color.White;
            // The number is drawn dark grey on the white fill and white on either colour.
            Color text = fill == Color.White ? Color.FromArgb(85, 85, 85) : Color.White;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(fill))
            using (var pen = new Pen(IconSize == IconSize.Large ? Color.FromArgb(240, 96, 0) : Color.Silver))
            {
                e.Graphics.FillEllipse(brush, box);
                e.Graphics.DrawEllipse(pen, box);
            }
            TextRenderer.DrawText(e.Graphics, No.ToString(), Font, box, text, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            if (IsShowLine)
            {
                using (var pen = new Pen(Color.FromArgb(240, 96, 0), 2))
                {
                    // The underline spans the middle half of the circle, 2 pixels above its bottom
                    // edge.
                    e.Graphics.DrawLine(pen, box.Left + box.Width / 4, box.Bottom - 2, box.Right - box.Width / 4, box.Bottom - 2);
                }
            }
        }
    }
}
