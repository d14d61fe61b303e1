using System;
using CustomControls;
using SoldeLin.Contacts.Forms;
using SoldeLin.Core.Shared;
using Constants = Common.Constants;

namespace SoldeLin.Contacts.Classes
{
    /// <summary>
    /// Opens the contact edit window for a new contact, a new driver or an existing contact.
    /// </summary>
    public static class FormManager
    {
        public static FormManagerControl FMC
        {
            get { return UpdateManager.FMC; }
        }

        public static Guid NewContact(Guid entityUID, Constants.RefreshCallbackDelegate refreshMethod)
        {
            ContactEditForm form = new ContactEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
            form.New(entityUID);
            form.Show();
            return form.Contact.UID;
        }

        /// <summary>
        /// A new contact of the customer that is a driver.
        /// </summary>
        public static Guid NewDriver(Guid customerUID, Constants.RefreshCallbackDelegate refreshMethod)
        {
            ContactEditForm form = new ContactEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
            form.New(customerUID);
            form.MakeDriver();
            form.Show();
            return form.Contact.UID;
        }

        /// <summary>
        /// Opens the contact; with makeDriver the contact becomes a driver (saved with the contact).
        /// </summary>
        public static bool EditContact(Guid contactUID, Constants.RefreshCallbackDelegate refreshMethod, bool makeDriver = false)
        {
            if (FMC != null && FMC.AlreadyOpen(contactUID))
            {
                return true;
            }

            ContactEditForm form = new ContactEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
            form.Edit(contactUID);
            if (makeDriver)
            {
                form.MakeDriver();
            }
            form.Show();
            return true;
        }
    }
}
