/*
 * Static entry points that open the ex-date, policy, Acord, tag and display forms, each handed the
 * shared FMC from UpdateManager. Most forms are shown modelessly and the method returns true at
 * once, so callers learn about saves only through the refresh callback they pass in. The forms
 * wrapped in using are shown with ShowDialog and disposed when they close, so their outcome is
 * known before the method returns. ExDateActivity is the date prompt that
 * ExDateEditPresenter.UpdateExDate depends on.
 */
using System;
using System.Windows.Forms;
using SoldeLin.Notifications;
using SoldeLin.Core.Shared;
using SystemShared;
using SoldeLin.Core.Forms;
using Entities;
using Common.Constants;
using CustomControls;
using SoldeLin.Policies.Forms;
using Proxies;
using Entities.Constants;

namespace SoldeLin.Policies.Classes
{
	public static class FormManager
	{
        /// <summary>
        /// Read from UpdateManager on every access rather than cached, and assigned to each form
        /// this class creates.
        /// </summary>
        public static CustomControls.FormManagerControl FMC
        {
            get { return UpdateManager.FMC; }
        }

        /// <summary>
        /// The form is shown modelessly and true is returned regardless of whether the user later
        /// saves or cancels.
        /// </summary>
        public static bool NewExDate(System.Guid customerUID, RefreshCallbackDelegate refreshMethod)
        {
            var content = new Forms.ExDateEditForm
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };
            content.DefaultNew(customerUID);
            content.Show();

            return true;
        }

        public static bool EditExDate(System.Guid exDateUID, RefreshCallbackDelegate refreshMethod)
        {
            var content = new Forms.ExDateEditForm
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };
            content.DefaultEdit(exDateUID);
            content.Show();

            return true;
        }

        public static bool NewTransaction(PolicyTransactionType policyTransactionType, Guid customerUID, RefreshCallbackDelegate refreshMethod)
        {
            var content = new Forms.PolicyEditForm()
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };
            content.New(policyTransactionType, customerUID);
            content.Show();

            return true;
        }

        /// <summary>
        /// If NewFromAL3 returns false, the method returns true without showing the form. Otherwise
        /// the caption replaces the form's Text only when it is non-empty, and the result is true
        /// only for a dialog closed with OK. The form is disposed when the using block exits.
        /// </summary>
        public static bool NewTransactionFromAL3(Guid al3TransactionUID, Guid? linkedToPolicyUID, Guid? customerUID, RefreshCallbackDelegate refreshMethod, string caption)
        {
            using (var content = new Forms.PolicyEditForm()
                {
                    FMC = FMC,
                    RefreshCallbackMethod = refreshMethod
                })
            {
                var newSuccess = content.NewFromAL3(al3TransactionUID, linkedToPolicyUID, customerUID);

                if (!newSuccess)
                {
                    return true;
                }
                else
                {
                    if (newSuccess)
                    {
                        if (!string.IsNullOrEmpty(caption))
                        {
                            content.Text = caption;
                        }

                        return content.ShowDialog(false) == DialogResult.OK;
                    }
                }
            }

            return true;
        }

        public static bool EditLatestTransaction(Guid policyUID, RefreshCallbackDelegate refreshMethod)
        {
            var content = new Forms.PolicyEditForm
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };
            content.Edit(policyUID);
            content.Show();

            return true;
        }


        /// <summary>
        /// The dialog's result is not inspected, so this returns true whether the user saved or
        /// cancelled.
        /// </summary>
        public static bool EditTerm(Guid policyTermUID, RefreshCallbackDelegate refreshMethod)
        {
            using (var content = new Forms.PolicyEditForm
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            })
            {
                content.EditTerm(policyTermUID);
                content.ShowDialog(false);
            }

            return true;
        }

        /// <summary>
        /// Links the alert to policy.
        /// </summary>
        /// <param name="alertUID">The alert UID.</param>
        public static void LinkAlertToPolicy(Guid alertUID,string alertType, RefreshCallbackDelegate refreshMethod)
        {
            // The link is made only after an OK with a selected policy. "ACTNT" alerts are linked
            // through the proxy, and "CLAIM" alerts are assigned through a ClaimProcessor acting
            // as the current user. Any other type links nothing, yet still triggers
            // refreshMethod(null).
            using (var content = new SelectPolicyForm())
            {
                content.Text = "[Link Alert to Policy]";
                content.ShowDialog(false);

                if (content.DialogResult == DialogResult.OK)
                {
                    if (content.SelectedPolicyUID != null)
                    {
                        if (alertType == "ACTNT")
                        {
                            ProxyManager.ThinDataServiceProxy.LinkAlert(alertUID, (Guid)content.SelectedPolicyUID);
                        }
                        else if (alertType == "CLAIM")
                        {
                            Claims.Classes.ClaimProcessor processor = new Claims.Classes.ClaimProcessor(SystemGlobals.User.UID);
                            processor.AssignClaim(alertUID, content.SelectedPolicyUID, true);
                        }
                        
                        refreshMethod(null);
                    }
                }
            }
        }

        #region Acord Forms
        /// <summary>
        /// Both overloads take the customer and policy UIDs from the Policy object. This one passes
        /// no source form, and the next overload passes sourceFormUID to NewFromPolicy.
        /// </summary>
        public static bool NewAcordForm(Policy policy, RefreshCallbackDelegate refreshMethod)
        {
            var content = new AcordForms.Forms.AcordEditForm
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };

            content.NewFromPolicy(policy.CustomerUID, policy.UID);
            content.Show();

            return true;
        }

        public static bool NewAcordForm(Policy policy, Guid sourceFormUID, RefreshCallbackDelegate refreshMethod)
        {
            var content = new AcordForms.Forms.AcordEditForm
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };

            content.NewFromPolicy(policy.CustomerUID, policy.UID, sourceFormUID);
            content.Show();

            return true;
        }

        /// <summary>
        /// Takes the customer and policy UIDs directly and builds the new form from the given
        /// template form.
        /// </summary>
        public static bool NewAcordFormFromTemplate(Guid customerUID, Guid policyUID, Guid sourceFormUID, RefreshCallbackDelegate refreshMethod)
        {
            var content = new AcordForms.Forms.AcordEditForm
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };
            content.NewFromTemplateAndPolicy(customerUID, policyUID, sourceFormUID);
            content.Show();

            return true;
        }

        public static bool ShowAcordTemplateDesktop(Policy policy, RefreshCallbackDelegate refreshMethod)
        {
            using (AcordForms.Forms.AcordTemplateSelectionForm content = new AcordForms.Forms.AcordTemplateSelectionForm())
            {
                content.FMC = FMC;
                // The form's own callback is cleared, and the caller's refresh method goes to
                // Display instead.
                content.RefreshCallbackMethod = null;
                content.Display(policy, refreshMethod);
                content.ShowDialog(false);
            }

            return true;
        }
        #endregion
		
        public static bool SelectTags(TrackableCollection<Tag> tags)
        {
            // The user picks from the full policy tag list fetched from the proxy, and the result
            // comes from the Tags module's FormManager.
            return Tags.Classes.FormManager.SelectTags(tags, ProxyManager.ThinDataServiceProxy.GetPolicyTags());
        }

        public static void ShowAL3Details(Guid al3TransctionUID)
        {
            // The wait form covers only the HTML build, and it is closed before the display form
            // appears.
            UpdateManager.ShowWaitForm("Loading Policy Details");

            string html = IMSHtml.Classes.HtmlMethods.BuildHtmlDetails(al3TransctionUID);

            var content = new HtmlDisplayForm();
            content.FMC = FMC;
            content.Text = "Policy Download Details";
            content.Html = html;

            UpdateManager.CloseWaitForm();

            content.Show();
        }

        public static bool DisplayPolicy(Guid uid)
        {
            var content = new PolicyDisplayForm
            {
                FMC = FMC
            };

            content.Display(uid);
            content.Show();

            return true;
        }

        public static bool DisplayExDate(Guid uid)
        {
            var content = new ExDateDisplayForm
            {
                FMC = FMC
            };

            content.Display(uid);
            content.Show();

            return true;
        }

        /// <summary>
        /// Returns null unless the dialog closes with OK. The form is not in a using block, so it
        /// is disposed explicitly after SelectedDate has been read.
        /// </summary>
        public static DateTime? ExDateActivity(Entities.Constants.ExDateAction action)
        {
            var content = new ExDateActivityForm(action);
            DateTime? selectedDate = null;
            content.ShowDialog(false);
            if (content.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                selectedDate = content.SelectedDate;
            }
            content.Dispose();

            return selectedDate;
        }
    }
}
