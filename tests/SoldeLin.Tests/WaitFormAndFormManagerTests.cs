/*
 * Checks that the wait form shown through UpdateManager is reported open by WaitFormManager until
 * it is closed, and that a fresh FormManagerControl counts one open HtmlDisplayForm, then none
 * once it closes.
 */
using System.Windows.Forms;
using CustomControls;
using SoldeLin.Core.Forms;
using SoldeLin.Core.Shared;
using Xunit;

namespace SoldeLin.Tests
{
    public class WaitFormAndFormManagerTests
    {
        [Fact]
        public void The_wait_form_opens_and_closes_and_the_form_manager_counts_the_open_forms_of_a_type()
        {
            UpdateManager.ShowWaitForm("Building Display");
            Assert.True(WaitFormManager.IsOpen);
            UpdateManager.CloseWaitForm();
            Assert.False(WaitFormManager.IsOpen);

            UpdateManager.FMC = new FormManagerControl();
            var form = new HtmlDisplayForm { FMC = UpdateManager.FMC };
            form.Show();
            // Processes pending window messages before the open forms are counted.
            Application.DoEvents();
            Assert.Equal(1, UpdateManager.FMC.TotalFormsOfType<HtmlDisplayForm>());

            form.Close();
            Assert.Equal(0, UpdateManager.FMC.TotalFormsOfType<HtmlDisplayForm>());
        }
    }
}
