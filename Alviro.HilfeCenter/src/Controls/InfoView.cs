// Plain stand-ins: fernwartung (the remote-maintenance host program), donation and alviropedia (web pages)
// are not rebuilt; each view says what it would open.
using System.Windows.Forms;

namespace Alviro.HilfeCenter.Controls
{
    /// <summary>
    /// A caption and a text: the plain form of the views whose tool or web page is not part of
    /// the program (fernwartung, donation, alviropedia).
    /// </summary>
    public partial class InfoView : UserControl
    {
        public InfoView(string caption, string text)
        {
            InitializeComponent();
            lblCaption.Text = caption;
            lblText.Text = text;
        }
    }

    /// <summary>
    /// Remote maintenance runs in a separate host program, which is not installed here.
    /// </summary>
    public class fernwartung : InfoView
    {
        public fernwartung()
            : base("Fernwartung", "Für die Fernwartung startet der Support ein eigenes Fernwartungsprogramm. Dieses Programm ist auf diesem Rechner nicht installiert; bitte wenden Sie sich über die Support-Tickets an uns.")
        {
        }
    }

    public class donation : InfoView
    {
        public donation()
            : base("Spende", "Wenn Ihnen das Programm gefällt, können Sie seine Weiterentwicklung mit einer Spende unterstützen. Die Online-Spende ist von hier aus nicht erreichbar.")
        {
        }
    }

    /// <summary>
    /// The online wiki, which is not reachable from here.
    /// </summary>
    public class alviropedia : InfoView
    {
        public alviropedia()
            : base("Alviropedia", "Das Online-Wiki ist von hier aus nicht erreichbar. Hilfe erhalten Sie über die Support-Tickets.")
        {
        }
    }
}
