using System;
using System.Windows.Forms;
using CustomControls;
using SoldeLin.Core.Shared;
using SoldeLin.Entity.Forms;

namespace SoldeLin.Entity.Classes
{
    /// <summary>
    /// Static helpers that open pop-out and merge windows through the shared FormManagerControl.
    /// </summary>
    public class FormManager
    {
        public static FormManagerControl FMC
        {
            get { return UpdateManager.FMC; }
        }

        /// <summary>
        /// This is a method used to display one Entity Popout Form, based on the it's Entity UID.
        /// </summary>
        /// <param name="entityUID"> Entity UID to display</param>
        public static void DisplayEntityPopOut(Guid entityUID)
        {
            // The limit counts every EntityPopoutForm that FMC tracks, whatever record each one
            // shows.
            if (UpdateManager.FMC.TotalFormsOfType<EntityPopoutForm>() >= 3)
            {
                MessageBox.Show("The maximum customer pop-outs is 3. \nPlease close any unused customer pop-outs.",
                   "Customer Pop-Outs Exceeded.", MessageBoxButtons.OK);
                return;
            }

            var epForm = new EntityPopoutForm { FMC = FMC, RefreshCallbackMethod = null};
            epForm.DisplayEntity(entityUID);
            epForm.Show();
        }
        
        /// <summary>
        /// This method is used to display one Customer Popout Form, based on the Customer UID of the customer.
        /// </summary>
        /// <param name="customerUID"> The Customer's UID</param>
        public static bool DisplayCustomerPopOut(Guid customerUID)
        {
            // Customer pop-outs are counted by Globals.EntityPopoutFormsCount rather than by FMC.
            if (Globals.EntityPopoutFormsCount == 3)
            {
                MessageBox.Show("The maximum customer pop-outs is 3. \nPlease close any unused customer pop-outs.",
                   "Customer Pop-Outs Exceeded.", MessageBoxButtons.OK);
                return false;
            }

            if (Globals.EntityPopoutFormsCount < 3)
            {
                var epForm = new EntityPopoutForm { FMC = FMC, RefreshCallbackMethod = null};
                // The count is raised before the form is shown. The Closed handler below lowers it
                // again, once per form opened here.
                Globals.EntityPopoutFormsCount++;
                epForm.DisplayCustomer(customerUID);
                epForm.Closed += PopOutFormClosed;
                epForm.Show();                
            }

            return true;
        }

        /// <summary>
        /// Decrements the count of open customer pop outs
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private static void PopOutFormClosed(object sender, EventArgs e)
        {            
            Globals.EntityPopoutFormsCount--;
        }
        
        /// <summary>
        /// This method is used to display an Agency Record popout form.
        /// </summary>
        /// <param name="agencyRecordUID">The Agency Record's Entity UID</param>
        public static bool DisplayAgencyRecordPopOut(Guid agencyRecordUID)
        {
            if (UpdateManager.FMC.TotalFormsOfType<EntityPopoutForm>() >= 3)
            {
                MessageBox.Show("The maximum agency record pop-outs is 3. \nPlease close any unused agency record pop-outs.",
                   "Agency Record Pop-Outs Exceeded.", MessageBoxButtons.OK);
                return false;
            }
            
            var epForm = new EntityPopoutForm { FMC = FMC, RefreshCallbackMethod = null};
            epForm.DisplayAgencyRecord(agencyRecordUID);
            epForm.Show();

            return true;
        }

        /// <summary>
        /// This is a method to merge two Entities together.
        /// </summary>
        /// <param name="mode">Whether it's for entities or plans</param>
        /// <param name="entityUID">The source entity to merge with</param>
        public static Guid MergeEntities(EntityMergeForm.MergeMode mode, Guid entityUID)
        {
            var form = new EntityMergeForm();
            form.SetMergeMode(mode, entityUID);
            // This blocks until the dialog closes. DestinationUID is read before Dispose releases
            // the form.
            form.ShowDialog(false);
            var uid = form.DestinationUID;
            form.Dispose();
            return uid;
        }
    }
}
