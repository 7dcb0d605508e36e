using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Wellazo.Exams.Dratetra
{
    public static class RichTextBoxRtf
    {
        /// <summary>
        /// The box's RTF with every character from U+1000 up (Chinese among them) written as \uN?.
        /// Mono's RichTextBox writes such a character as \' and its code in four hex digits, which
        /// an RTF reader takes as one byte followed by plain text.
        /// </summary>
        public static string ReadRtf(this RichTextBox box)
        {
            return Regex.Replace(box.Rtf, @"\\'([0-9A-F]{4})", m => "\\u" + (short)Convert.ToInt32(m.Groups[1].Value, 16) + "?");
        }
    }
}
