// Stand-in for the maker's Wellazo.Windows.Forms library (not available here): moving between
// windows, and drawing a control's border side by side.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Wellazo.Windows.Forms
{
    public static class FormHelper
    {
        // The window that comes back when a window opened by ShowNext closes.
        private static readonly IDictionary<Form, Form> returnTo = new Dictionary<Form, Form>();

        /// <summary>
        /// Hides (or, with closeCurrent, closes) current and shows next; current comes back when
        /// next closes. With passOnReturn, next returns to the window that current would have
        /// returned to. With dialog, next is shown modally and this returns once it closes.
        /// </summary>
        public static void ShowNext(Form current, Form next, bool dialog = false, bool closeCurrent = false, bool passOnReturn = false)
        {
            Form back = current;
            if (passOnReturn)
            {
                returnTo.TryGetValue(current, out back);
                returnTo.Remove(current);
            }
            if (back != null)
            {
                returnTo[next] = back;
                next.FormClosed += (s, e) =>
                {
                    Form target;
                    if (returnTo.TryGetValue(next, out target) && !target.IsDisposed)
                    {
                        target.Show();
                    }
                    returnTo.Remove(next);
                };
            }
            if (closeCurrent)
            {
                current.Close();
            }
            else
            {
                current.Hide();
            }
            if (dialog)
            {
                next.ShowDialog();
            }
            else
            {
                next.Show();
            }
        }

        /// <summary>
        /// Shows the form modally, above every other window.
        /// </summary>
        public static DialogResult ShowTopDialog(this Form form)
        {
            form.TopMost = true;
            return form.ShowDialog();
        }
    }

    public struct BoundaryStyle
    {
        public BoundaryStyle(Color color, ButtonBorderStyle style, int width)
        {
            Color = color;
            Style = style;
            Width = width;
        }

        public Color Color { get; private set; }

        public ButtonBorderStyle Style { get; private set; }

        public int Width { get; private set; }
    }

    /// <summary>
    /// The four sides of a border, in the order top, right, bottom, left; a default side is not
    /// drawn.
    /// </summary>
    public class BorderDrawStyle
    {
        public BorderDrawStyle(BoundaryStyle top, BoundaryStyle right, BoundaryStyle bottom, BoundaryStyle left)
        {
            Top = top;
            Right = right;
            Bottom = bottom;
            Left = left;
        }

        public BoundaryStyle Top { get; private set; }

        public BoundaryStyle Right { get; private set; }

        public BoundaryStyle Bottom { get; private set; }

        public BoundaryStyle Left { get; private set; }
    }

    public static class ControlPaintHelper
    {
        public static void DrawBorder(Control control, Graphics graphics, BorderDrawStyle style)
        {
            ControlPaint.DrawBorder(graphics, control.ClientRectangle,
                style.Left.Color, style.Left.Width, style.Left.Style,
                style.Top.Color, style.Top.Width, style.Top.Style,
                style.Right.Color, style.Right.Width, style.Right.Style,
                style.Bottom.Color, style.Bottom.Width, style.Bottom.Style);
        }
    }
}
