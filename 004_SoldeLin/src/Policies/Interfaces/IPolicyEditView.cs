/*
 * Policy editor view contract. It enables fields by transaction type, shows or hides the customer
 * group, resets installment bindings, and updates coverage and risk display from the given state.
 */
using System.Collections.Generic;
using Entities.Constants;
using Entities.Risks;
using CustomControls;

namespace SoldeLin.Policies.Interfaces
{
    public interface IPolicyEditView : IBaseEditView
    {
        void SetEnabledByTransactionType(PolicyTransactionType transactionType);
        void SetCustomerGroupVisibility(bool show);
        void ResetInstallmentBindings();
        void UpdateCoverageState(bool visible);
        void UpdateRiskState(List<RiskType> riskTypes);
    }
}
