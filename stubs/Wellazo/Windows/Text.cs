// Stand-in for the maker's Wellazo.Windows.Text library (not available here): appending RTF and
// coloured text at the end of a RichTextBox, through a scratch box.
using System.Drawing;
using System.Windows.Forms;

namespace Wellazo.Windows.Text
{
    public static class RichTextBoxExtensions
    {
        public static RichTextBox AppendRtf(this RichTextBox target, string rtf, RichTextBox helper)
        {
            helper.Rtf = rtf;
            return AppendFrom(target, helper);
        }

        public static RichTextBox AppendString(this RichTextBox target, string text, Color color, RichTextBox helper)
        {
            helper.Text = text;
            helper.SelectAll();
            helper.SelectionColor = color;
            return AppendFrom(target, helper);
        }

        private static RichTextBox AppendFrom(RichTextBox target, RichTextBox helper)
        {
            helper.SelectAll();
            target.Select(target.TextLength, 0);
            target.SelectedRtf = helper.SelectedRtf;
            return target;
        }
    }
}
