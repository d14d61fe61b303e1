/*
 * Bare form that only hosts a task desktop control filling it.
 */
using System.Windows.Forms;

namespace SoldeLin.Tasks.Forms
{
    public partial class TestForm : Form
    {
        public TestForm()
        {
            InitializeComponent();
        }
    }
}
