/*
 * Opens the ACORD editing windows and their helper dialogs, giving each one the shared FMC control
 * and the caller's refresh callback before it is shown. Editor windows for new, copied,
 * template-based, edited or viewed forms open modeless with Show and stay open after the method
 * returns. Holder and policy-link dialogs open modally inside using blocks, so each is disposed
 * once the user closes it. The template-selection dialog is one static instance reused for every
 * call, and printing uses an editor window that is never shown and is disposed straight after.
 */
using System;
using System.Collections.Generic;
using CustomControls;
using SoldeLin.AcordForms.Forms;

namespace SoldeLin.AcordForms.Classes
{
    public static class FormManager
    {
        /// <summary>
        /// Read on every access, so each window gets whatever control UpdateManager holds at the
        /// moment it is created.
        /// </summary>
        public static FormManagerControl FMC => Core.Shared.UpdateManager.FMC;

        /// <summary>
        /// The window is shown modeless, so the method returns as soon as it opens; the true result
        /// says only that the window was opened, not that anything was saved.
        /// </summary>
        public static bool NewAcordForm(Guid customerUID, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            AcordEditForm acordForm = new AcordEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
            acordForm.New(customerUID);
            acordForm.Show();
            return true;
        }

		/// <summary>
		/// Same as the plain overload, but New also receives a source form's UID.
		/// </summary>
		public static bool NewAcordForm(Guid customerUID, Guid sourceFormUID, Common.Constants.RefreshCallbackDelegate refreshMethod)
		{
			AcordEditForm acordForm = new AcordEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
			acordForm.New(customerUID, sourceFormUID);
			acordForm.Show();
			return true;
		}

		/// <summary>
		/// Uses NewFromTemplate instead of New, so the source UID is handled as a template.
		/// </summary>
		public static bool NewAcordFormFromTemplate(Guid customerUID, Guid sourceFormUID, Common.Constants.RefreshCallbackDelegate refreshMethod)
		{
			AcordEditForm acordForm = new AcordEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
			acordForm.NewFromTemplate(customerUID, sourceFormUID);
			acordForm.Show();
			return true;
		}

		/// <summary>
		/// Passes the risk UIDs and the form's name, edition and state to New, so the form is set
		/// up from these values rather than from an existing form.
		/// </summary>
		public static bool NewAcordForm(Guid customerUID, List<Guid> risks, string formName, DateTime formEdition, string formState, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            AcordEditForm acordForm = new AcordEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
            acordForm.New(customerUID, risks, formName, formEdition, formState);
            acordForm.Show();
            return true;
        }

		public static bool EditAcordForm(Guid acordUID, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            AcordEditForm acordForm = new AcordEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
            acordForm.Edit(acordUID);
            acordForm.Show();
            return true;
        }

        /// <summary>
        /// This is the only opener here that checks a user right, and it returns false when
        /// AllowView is off.
        /// </summary>
        public static bool ViewAcordForm(Guid acordUID, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
			if (SystemShared.SystemGlobals.User.Profile.AcordRights.AllowView == false)
			{
				return false;
			}
			else
			{
				AcordEditForm acordForm = new AcordEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
				acordForm.View(acordUID);
				acordForm.Show();
				return true;
			}
        }

        /// <summary>
        /// The editor window is never shown and only carries out Print for every UID in the list;
        /// it is disposed as soon as Print returns.
        /// </summary>
        public static void PrintAcordForms(List<Guid> acordUIDs, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            AcordEditForm acordForm = new AcordEditForm { FMC = FMC, RefreshCallbackMethod = refreshMethod };
            acordForm.Print(acordUIDs);
            acordForm.Dispose();
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, and the using block then disposes it; the
        /// result is true whatever the user chose.
        /// </summary>
        public static bool NewHolder(Entities.AcordForm acordForm, bool showInterests, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            using (HolderEditForm holderForm = new HolderEditForm())
            {
                holderForm.FMC = FMC;
                holderForm.RefreshCallbackMethod = refreshMethod;
                holderForm.New(acordForm, showInterests);
                holderForm.ShowDialog(false);
                return true;
            }
        }

        public static bool EditHolder(Entities.Holder holder, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            using (HolderEditForm holderForm = new HolderEditForm())
            {
                holderForm.FMC = FMC;
                holderForm.RefreshCallbackMethod = refreshMethod;
                holderForm.Edit(holder);
                holderForm.ShowDialog(false);
                return true;
            }
        }

        /// <summary>
        /// Unlike the holder dialogs, this returns whether the user closed the dialog with OK. No
        /// refresh callback is set on the dialog.
        /// </summary>
        public static bool SelectPolicyLink(Entities.AcordForm acordForm, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            using (LinkPolicyForm linkForm = new LinkPolicyForm())
            {
                linkForm.FMC = FMC;
                linkForm.RefreshCallbackMethod = null;
                linkForm.Select(acordForm);
                return linkForm.ShowDialog(false) == System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Same as SelectPolicyLink but uses the multi-policy dialog, which can link more than one
        /// policy.
        /// </summary>
        public static bool SelectMultiPolicyLinks(Entities.AcordForm acordForm, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            using (LinkMultiplePolicyForm linkForm = new LinkMultiplePolicyForm())
            {
                linkForm.FMC = FMC;
                linkForm.RefreshCallbackMethod = null;
                linkForm.Select(acordForm);
                return linkForm.ShowDialog(false) == System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Created once when the class is first used and kept for the life of the process; it is
        /// not disposed here, so every call shows the same window again.
        /// </summary>
        private static AcordTemplateSelectionForm _acordTemplateSelectionForm = new AcordTemplateSelectionForm();
        public static bool ShowAcordTemplateDesktop(Guid customerUID, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            _acordTemplateSelectionForm.FMC = FMC;
            _acordTemplateSelectionForm.RefreshCallbackMethod = null;
            // The caller's callback is passed through Display, while the form's own
            // RefreshCallbackMethod stays null.
            _acordTemplateSelectionForm.Display(customerUID, refreshMethod);
            _acordTemplateSelectionForm.ShowDialog(false);
            return true;
        }

        /// <summary>
        /// Opens an editor for a new template with no customer and no refresh callback.
        /// </summary>
        public static bool NewAcordFormTemplate()
        {
            AcordEditForm acordForm = new AcordEditForm { FMC = FMC, RefreshCallbackMethod = null };
			acordForm.NewTemplate();
			acordForm.Show();
			return true;
		}
    }
}
