// Stand-in for the maker's Virtual.OE mail simulator (not available here). Nothing in this
// program opens its mail window, so MailFrm stays null unless a test sets it.
using System.Windows.Forms;

namespace Virtual.OE
{
    public class FrmOEMain : Form
    {
        public static Form MailFrm;
    }
}
