namespace Entities.Constants
{
    /// <summary>
    /// The level a policy display starts from: the policy, one of its terms or one transaction.
    /// </summary>
    public enum PolicyLevel
    {
        POLICY,
        TERM,
        TRANSACTION
    }
}
