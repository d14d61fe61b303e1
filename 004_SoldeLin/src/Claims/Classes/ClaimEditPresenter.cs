using CustomControls;
using Entities;
using Proxies;
using SystemShared;

namespace SoldeLin.Claims.Classes
{
    /// <summary>
    /// Edit presenter for a claim: a new claim is made on a policy, an existing one is read by its UID.
    /// </summary>
    public class ClaimEditPresenter : BaseEditPresenter
    {
        public Claim Claim
        {
            get { return _entity as Claim; }
        }

        public ClaimEditPresenter(IBaseEditView view)
        {
            _view = view;
            SplashScreenManager = SoldeLin.Core.Shared.UpdateManager.SplashScreenManager;
            NewMethod = policyUID => ProxyManager.ThinDataServiceProxy.NewClaim(policyUID);
            SelectMethod = uid => ProxyManager.ThinDataServiceProxy.GetClaim(uid);
            SaveMethod = claim => ProxyManager.ThinDataServiceProxy.SaveClaim((Claim)claim, SystemGlobals.User.UID, true);
        }

        protected override void UpdateView(string uidText)
        {
            if (HasView)
            {
                _view.DataState = DataState;
                _view.BuildCaption(Claim.ClaimNumber, "Claim", Claim.Description);
            }
            base.UpdateView(uidText);
        }
    }
}
