// Stand-in for the maker's Wellazo.Windows.Text library (not available here): appending RTF and
// coloured text at the end of a RichTextBox. The scratch box that callers hand in is not needed
// by this version (Mono's RichTextBox takes RTF at the selection directly).
using System.Drawing;
using System.Windows.Forms;

namespace Wellazo.Windows.Text
{
    public static class RichTextBoxExtensions
    {
        public static RichTextBox AppendRtf(this RichTextBox target, string rtf, RichTextBox helper)
        {
            target.Select(target.TextLength, 0);
            target.SelectedRtf = rtf;
            return target;
        }

        public static RichTextBox AppendString(this RichTextBox target, string text, Color color, RichTextBox helper)
        {
            target.Select(target.TextLength, 0);
            target.SelectionColor = color;
            target.SelectedText = text;
            return target;
        }
    }
}
