using System;
using CustomControls;

namespace SoldeLin.Policies.Forms
{
    /// <summary>
    /// A window showing the x-date summary.
    /// </summary>
    public partial class ExDateDisplayForm : FMCForm
    {
        public ExDateDisplayForm()
        {
            InitializeComponent();
        }

        public void Display(Guid uid)
        {
            exDateDisplayControl1.Display(uid);
        }
    }
}
