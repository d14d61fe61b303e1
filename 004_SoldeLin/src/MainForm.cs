using System.Windows.Forms;
using SystemShared;

namespace SoldeLin
{
    /// <summary>
    /// The main window of the program: a menu that opens each screen and a status line.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            userStatusLabel.Text = SystemGlobals.User.DisplayName;
        }

        private void exitMenuItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
