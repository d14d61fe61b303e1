/*
 * Window showing one policy: Display hands the uid to the docked display control at the POLICY
 * level, with its entity header shown.
 */
using System;
using CustomControls;

namespace SoldeLin.Policies.Forms
{
    /// <summary>
    /// A window showing the policy summary.
    /// </summary>
    public partial class PolicyDisplayForm : FMCForm
    {
        public PolicyDisplayForm()
        {
            InitializeComponent();
        }

        public void Display(Guid uid)
        {
            policyDisplayControl1.Display(uid, Entities.Constants.PolicyLevel.POLICY);
        }
    }
}
