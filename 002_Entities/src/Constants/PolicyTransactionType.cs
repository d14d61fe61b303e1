namespace Entities.Constants
{
    /// <summary>
    /// The kinds of policy transaction; Methods maps the AL3 transaction codes onto them.
    /// </summary>
    public enum PolicyTransactionType
    {
        Binder,
        CancellationConfirmation,
        CancellationRequest,
        Audit,
        NewBusiness,
        NonRenewal,
        PolicyChange,
        Reinstatement,
        Renewal,
        Rewrite,
        Reissue,
        RemoveBinderStatus,
        Synchronization,
        FromAL3,
        termAudit
    }
}
